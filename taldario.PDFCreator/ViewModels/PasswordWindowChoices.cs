namespace taldario.PDFCreator.ViewModels
{
    /// <summary>The button between OK and Cancel in the SMTP password window.</summary>
    public enum SmtpPasswordMiddleButton
    {
        None,
        Remove
    }

    public enum SmtpPasswordResponse
    {
        Cancel,
        OK,
        Remove
    }

    /// <summary>The button between OK and Cancel in the FTP password window.</summary>
    public enum FtpPasswordMiddleButton
    {
        None,
        Remove
    }

    public enum FtpPasswordResponse
    {
        Cancel,
        OK,
        Remove
    }
}
