/*
 * Checks a profile's SMTP settings and sends one mail for a job. Check collects every problem it
 * finds rather than stopping at the first. ProcessJob runs Check again on the job's profile before
 * building the message, so a job whose settings fail never opens a connection. SplitRecipients
 * splits the recipient list the same way for the check and for the To list. The SMTP password
 * comes from the job's passwords, not from the profile.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using NLog;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Core.Jobs;

namespace taldario.PDFCreator.Core.Actions
{
    /// <summary>
    /// Sends the job's output files as attachments of one mail through the SMTP server of the
    /// profile's e-mail settings.
    /// </summary>
    public class SmtpMailAction
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>The settings a mail needs: a server, a port from 1 to 65535, a sender and recipients.</summary>
        public ActionResult Check(ConversionProfile profile)
        {
            var smtp = profile.EmailSmtp;
            var result = new ActionResult();

            if (string.IsNullOrWhiteSpace(smtp.Server))
                result.Add(ErrorCode.Smtp_NoServerSpecified);
            // Checking the port here keeps the SmtpClient constructor in ProcessJob from throwing
            // on a value such as 0 or 70000.
            if (smtp.Port < 1 || smtp.Port > 65535)
                result.Add(ErrorCode.Smtp_InvalidPort);

            if (string.IsNullOrWhiteSpace(smtp.Address))
                result.Add(ErrorCode.Smtp_NoSenderAddress);
            else if (!IsValidAddress(smtp.Address))
                result.Add(ErrorCode.Smtp_InvalidSenderAddress);

            var recipients = SplitRecipients(smtp.Recipients);
            // A list of separators only, such as ";, ;", has no entries after splitting and counts
            // as no recipients. Otherwise one bad address marks the whole list invalid.
            if (recipients.Count == 0)
                result.Add(ErrorCode.Smtp_NoRecipients);
            else if (!recipients.TrueForAll(IsValidAddress))
                result.Add(ErrorCode.Smtp_InvalidRecipient);

            return result;
        }

        public ActionResult ProcessJob(GhostscriptJob job)
        {
            var result = Check(job.Profile);
            if (!result.Success)
                return result;

            var smtp = job.Profile.EmailSmtp;
            using (var message = new MailMessage())
            using (var client = new SmtpClient(smtp.Server.Trim(), smtp.Port))
            {
                message.From = new MailAddress(smtp.Address.Trim());
                foreach (var recipient in SplitRecipients(smtp.Recipients))
                    message.To.Add(recipient);

                // With the client mail's text, the client mail's subject and content are sent;
                // otherwise the SMTP text with its signature below.
                if (smtp.SameTextAsClientMail)
                {
                    message.Subject = job.Profile.EmailClient.Subject;
                    message.Body = job.Profile.EmailClient.Content;
                }
                else
                {
                    message.Subject = smtp.Subject;
                    // For example, content "Hi" and signature "Bob" give "Hi", a blank line, then
                    // "Bob"; an empty signature adds no line breaks.
                    message.Body = string.IsNullOrEmpty(smtp.Signature)
                        ? smtp.Content
                        : smtp.Content + Environment.NewLine + Environment.NewLine + smtp.Signature;
                }

                foreach (var file in job.OutputFiles)
                    message.Attachments.Add(new Attachment(file));

                client.EnableSsl = smtp.Ssl;
                // Credentials are set only when a user name is given; a missing job password is
                // sent as an empty one.
                if (!string.IsNullOrWhiteSpace(smtp.UserName))
                    client.Credentials = new NetworkCredential(smtp.UserName, job.Passwords.SmtpPassword ?? "");

                try
                {
                    client.Send(message);
                }
                catch (Exception ex) when (ex is SmtpException || ex is InvalidOperationException)
                {
                    // Only SMTP and invalid-operation failures become Smtp_SendingFailed; any
                    // other exception passes to the caller.
                    Logger.Error(ex, "Sending the mail through " + smtp.Server + ":" + smtp.Port + " failed");
                    return new ActionResult(ErrorCode.Smtp_SendingFailed);
                }
            }

            Logger.Info("Mail sent to " + smtp.Recipients);
            return result;
        }

        /// <summary>The recipients, separated by semicolons or commas; empty entries are skipped.</summary>
        public static List<string> SplitRecipients(string recipients)
        {
            var list = new List<string>();
            foreach (var recipient in (recipients ?? "").Split(';', ','))
                if (recipient.Trim().Length > 0)
                    list.Add(recipient.Trim());
            return list;
        }

        private static bool IsValidAddress(string address)
        {
            try
            {
                // MailAddress throws FormatException on text it cannot parse, which counts as
                // invalid; a parsed address must also have a non-empty host.
                return new MailAddress(address.Trim()).Host.Length > 0;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
