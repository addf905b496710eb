namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    /// <summary>The log's level; the values are NLog's level ordinals.</summary>
    public enum LoggingLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off
    }
}
