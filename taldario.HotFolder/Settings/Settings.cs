using System.Collections.ObjectModel;
using taldario.PDFCreator.Conversion.Settings;
using HotFolderConfig = HotFolder.Settings.HotFolderConfig;

namespace taldario.HotFolder.Settings
{
    /// <summary>
    /// HotFolder's own settings, kept in a Data under GeneralSettings\... and
    /// HotFolderConfigs\numClasses with one HotFolderConfigs\i\... section per config.
    /// </summary>
    public class Settings : SettingsBase
    {
        public GeneralSettings GeneralSettings { get; set; } = new GeneralSettings();

        public ObservableCollection<HotFolderConfig> HotFolderConfigs { get; set; } = new ObservableCollection<HotFolderConfig>();
    }
}
