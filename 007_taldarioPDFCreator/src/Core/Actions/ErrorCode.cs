namespace taldario.PDFCreator.Core.Actions
{
    /// <summary>What an action found wrong; the number is shown with the text.</summary>
    public enum ErrorCode
    {
        Smtp_NoServerSpecified = 2101,
        Smtp_InvalidPort = 2102,
        Smtp_NoSenderAddress = 2103,
        Smtp_InvalidSenderAddress = 2104,
        Smtp_NoRecipients = 2105,
        Smtp_InvalidRecipient = 2106,
        Smtp_SendingFailed = 2107
    }
}
