using System;
using System.Collections.ObjectModel;
using taldario.DataStorage;
using HotFolderConfig = HotFolder.Settings.HotFolderConfig;

namespace taldario.HotFolder.Settings
{
    /// <summary>
    /// HotFolder's own settings, kept in a Data under GeneralSettings\... and
    /// HotFolderConfigs\numClasses with one HotFolderConfigs\i\... section per config.
    /// </summary>
    public class Settings
    {
        public GeneralSettings GeneralSettings { get; set; } = new GeneralSettings();

        public ObservableCollection<HotFolderConfig> HotFolderConfigs { get; set; } = new ObservableCollection<HotFolderConfig>();

        public void ReadValues(Data data)
        {
            GeneralSettings.ReadValues(data, @"GeneralSettings\");

            HotFolderConfigs.Clear();
            var count = ReadInt(data, @"HotFolderConfigs\numClasses", 0);
            for (var i = 0; i < count; i++)
            {
                var config = new HotFolderConfig();
                config.ReadValues(data, string.Format(@"HotFolderConfigs\{0}\", i));
                HotFolderConfigs.Add(config);
            }
        }

        public void StoreValues(Data data)
        {
            GeneralSettings.StoreValues(data, @"GeneralSettings\");

            data.SetValue(@"HotFolderConfigs\numClasses", HotFolderConfigs.Count.ToString());
            for (var i = 0; i < HotFolderConfigs.Count; i++)
                HotFolderConfigs[i].StoreValues(data, string.Format(@"HotFolderConfigs\{0}\", i));
        }

        internal static int ReadInt(Data data, string path, int defaultValue)
        {
            return int.TryParse(data.GetValue(path), out var value) ? value : defaultValue;
        }

        internal static T ReadEnum<T>(Data data, string path, T defaultValue) where T : struct
        {
            return Enum.TryParse(data.GetValue(path), out T value) ? value : defaultValue;
        }
    }
}
