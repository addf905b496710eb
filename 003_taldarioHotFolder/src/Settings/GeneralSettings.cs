using taldario.DataStorage;

namespace taldario.HotFolder.Settings
{
    public class GeneralSettings
    {
        /// <summary>The language file's name without ".ini", e.g. "english".</summary>
        public string Language { get; set; } = "english";

        public LoggingLevel LoggingLevel { get; set; } = LoggingLevel.Info;

        /// <summary>Whether HotFolder starts with Windows (with -autoStart), through WindowsStartup.</summary>
        public bool StartWithWindows { get; set; }

        public void ReadValues(Data data, string path)
        {
            Language = data.GetValue(path + "Language") ?? "english";
            LoggingLevel = Settings.ReadEnum(data, path + "LoggingLevel", LoggingLevel.Info);
            StartWithWindows = bool.TryParse(data.GetValue(path + "StartWithWindows"), out var startWithWindows) && startWithWindows;
        }

        public void StoreValues(Data data, string path)
        {
            data.SetValue(path + "Language", Language);
            data.SetValue(path + "LoggingLevel", LoggingLevel.ToString());
            data.SetValue(path + "StartWithWindows", StartWithWindows.ToString());
        }
    }
}
