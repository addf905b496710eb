/*
 * Codes fall into two ranges: 21xx for the SMTP mail action's checks and sending, and 31xx for the
 * profile checks that ProfileChecker makes.
 */
namespace taldario.PDFCreator.Core.Actions
{
    /// <summary>What an action found wrong; the number is shown with the text.</summary>
    public enum ErrorCode
    {
        /// <summary>
        /// The numbers are shown to users with the text, so renumbering a member changes the codes
        /// they see.
        /// </summary>
        Smtp_NoServerSpecified = 2101,
        Smtp_InvalidPort = 2102,
        Smtp_NoSenderAddress = 2103,
        Smtp_InvalidSenderAddress = 2104,
        Smtp_NoRecipients = 2105,
        Smtp_InvalidRecipient = 2106,
        Smtp_SendingFailed = 2107,
        AutoSave_NoTargetDirectory = 3101,
        Profile_NoFilenameTemplate = 3102,
        Stamp_NoText = 3103,
        Background_NoFile = 3104,
        Background_FileNotFound = 3105,
        Encryption_NoOwnerPassword = 3106,
        Encryption_NoUserPassword = 3107,
        Signature_NoCertificateFile = 3108,
        Signature_CertificateNotFound = 3109
    }
}
