using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>The application settings that the application settings dialog shows and edits.</summary>
    public partial class ApplicationSettings
    {
        /// <summary>The interface language, the CommonName of its language file (e.g. "en").</summary>
        public string UserLanguage { get; set; } = "en";

        public LoggingLevel LoggingLevel { get; set; } = LoggingLevel.Error;
    }
}
