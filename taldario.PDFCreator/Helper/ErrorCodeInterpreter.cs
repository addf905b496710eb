using System.Collections.Generic;
using taldario.PDFCreator.Core.Actions;

namespace taldario.PDFCreator.Helper
{
    /// <summary>Turns an action's error codes into translated messages, each with an English fallback.</summary>
    public static class ErrorCodeInterpreter
    {
        private static readonly Dictionary<ErrorCode, string> DefaultTexts = new Dictionary<ErrorCode, string>
        {
            { ErrorCode.Smtp_NoServerSpecified, "No SMTP server is specified." },
            { ErrorCode.Smtp_InvalidPort, "The SMTP port must be a number from 1 to 65535." },
            { ErrorCode.Smtp_NoSenderAddress, "No sender e-mail address is specified." },
            { ErrorCode.Smtp_InvalidSenderAddress, "The sender e-mail address is not valid." },
            { ErrorCode.Smtp_NoRecipients, "No recipients are specified." },
            { ErrorCode.Smtp_InvalidRecipient, "At least one recipient address is not valid." },
            { ErrorCode.Smtp_SendingFailed, "The e-mail could not be sent through the SMTP server." },
            { ErrorCode.AutoSave_NoTargetDirectory, "Automatic saving needs a target directory." },
            { ErrorCode.Profile_NoFilenameTemplate, "The file name template is empty." },
            { ErrorCode.Stamp_NoText, "Stamping is enabled but the stamp text is empty." },
            { ErrorCode.Background_NoFile, "The background page is enabled but no file is given." },
            { ErrorCode.Background_FileNotFound, "The background page file does not exist." },
            { ErrorCode.Encryption_NoOwnerPassword, "Encryption needs an owner password." },
            { ErrorCode.Encryption_NoUserPassword, "A user password is required but not set." },
            { ErrorCode.Signature_NoCertificateFile, "Signing is enabled but no certificate file is given." },
            { ErrorCode.Signature_CertificateNotFound, "The certificate file does not exist." }
        };

        /// <summary>The text of the result's first error, with its number in front when asked; empty on success.</summary>
        public static string GetFirstErrorText(ActionResult result, bool withNumber)
        {
            if (result == null || result.Success)
                return "";
            return GetErrorText(result[0], withNumber);
        }

        public static string GetErrorText(ErrorCode errorCode, bool withNumber)
        {
            DefaultTexts.TryGetValue(errorCode, out var defaultText);
            var text = TranslationUtil.GetTranslation("ErrorCodes", errorCode.ToString(), defaultText ?? errorCode.ToString());
            return withNumber ? (int)errorCode + " - " + text : text;
        }
    }
}
