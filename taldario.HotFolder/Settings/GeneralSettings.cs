using taldario.PDFCreator.Conversion.Settings;

namespace taldario.HotFolder.Settings
{
    public class GeneralSettings : SettingsBase
    {
        /// <summary>The language file's name without ".ini", e.g. "english".</summary>
        public string Language { get; set; } = "english";

        public LoggingLevel LoggingLevel { get; set; } = LoggingLevel.Info;

        /// <summary>Whether HotFolder starts with Windows (with -autoStart), through WindowsStartup.</summary>
        public bool StartWithWindows { get; set; }
    }
}
