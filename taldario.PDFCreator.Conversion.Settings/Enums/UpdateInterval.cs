namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    /// <summary>How often to look for a newer program version.</summary>
    public enum UpdateInterval
    {
        Never,
        Daily,
        Weekly,
        Monthly
    }
}
