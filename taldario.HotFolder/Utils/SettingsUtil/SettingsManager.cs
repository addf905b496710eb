using System;
using System.IO;
using System.Text;
using taldario.DataStorage;
using taldario.DataStorage.Storage;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    /// <summary>
    /// Loads and saves HotFolder's settings as an INI file, by default HotFolder\HotFolder.ini in
    /// the user's application data folder. Loading upgrades settings stored by an older version;
    /// saving writes the current version.
    /// </summary>
    public class SettingsManager
    {
        public const int SettingsVersion = 1;

        public SettingsManager()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HotFolder", "HotFolder.ini"))
        {
        }

        public SettingsManager(string settingsFile)
        {
            SettingsFile = settingsFile;
        }

        public string SettingsFile { get; }

        public Settings.Settings Settings { get; set; } = new Settings.Settings();

        /// <summary>Replaces Settings with a new instance read from the file (defaults when it is missing).</summary>
        public void LoadSettings()
        {
            var data = Data.CreateDataStorage(new IniStorage(Encoding.UTF8), SettingsFile);

            var upgrader = new SettingsUpgrader(data);
            if (upgrader.RequiresUpgrade(SettingsVersion))
                upgrader.Upgrade(SettingsVersion);

            var settings = new Settings.Settings();
            settings.ReadValues(data, "");
            Settings = settings;
        }

        public void SaveSettings()
        {
            var data = Data.CreateDataStorage();
            Settings.StoreValues(data, "");
            data.SetValue(SettingsUpgrader.VersionSettingPath, SettingsVersion.ToString());
            new IniStorage(Encoding.UTF8).WriteData(data, SettingsFile);
        }
    }
}
