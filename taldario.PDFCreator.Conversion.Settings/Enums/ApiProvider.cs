namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    /// <summary>The web services that API keys are kept for.</summary>
    public enum ApiProvider
    {
        TaldaRio
    }
}
