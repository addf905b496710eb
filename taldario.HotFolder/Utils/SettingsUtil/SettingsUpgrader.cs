/*
 * Moves stored settings data forward from the version in GeneralSettings\SettingsVersion to a
 * requested target. Upgrade steps sit in a list indexed by source version: entry i turns version i
 * into i+1 and writes the new version number. A missing or unparsable version counts as 0. The one
 * step, V0 to V1, works through every hot folder config, derives Printer and the two file-mover
 * values from older flags, and renames DestinationPath to SourceFilesPath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using taldario.DataStorage;
using taldario.HotFolder.Settings;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    public class SettingsUpgrader
    {
        public const string VersionSettingPath = @"GeneralSettings\SettingsVersion";

        private readonly List<Action> _upgradeMethods = new List<Action>();

        public SettingsUpgrader(Data settingsData)
        {
            Data = settingsData;

            // The position in the list is the source version, so the next step would go in at
            // index 1.
            _upgradeMethods.Add(UpgradeV0ToV1);
        }

        private Data Data { get; set; }

        public int SettingsVersion
        {
            get
            {
                var version = Data.GetValue(VersionSettingPath);
                // A missing or non-numeric version falls back to 0, so data without the key runs
                // every step.
                return GetInt(version) ?? 0;
            }
        }

        public void Upgrade(int targetVersion)
        {
            // The loop stops at the number of known steps: with stored version 0 and target 5,
            // only index 0 runs. A stored version at or above the target runs nothing.
            for (var i = SettingsVersion; i < Math.Min(targetVersion, _upgradeMethods.Count); i++)
            {
                _upgradeMethods[i]();
            }
        }

        public bool RequiresUpgrade(int targetVersion)
        {
            // Compares only against the target, not against the number of steps that exist.
            return targetVersion > SettingsVersion;
        }

        private void UpgradeV0ToV1()
        {
            ApplyToAllConfigs(UpdateConfig);
            Data.SetValue(VersionSettingPath, "1");
        }

        private void UpdateConfig(string configPath)
        {
            SetPrinter(configPath);
            SetFileMovers(configPath);
            RenameDestinationToSource(configPath);
        }

        private void SetPrinter(string configPath)
        {
            // A missing or unparsable flag counts as no custom printer, so the general
            // DefaultPrinter is copied in.
            var useCustomPrinter = GetBool(Data.GetValue(configPath + @"UseCustomPrinter")) ?? false;
            var printer = useCustomPrinter
                ? Data.GetValue(configPath + @"CustomPrinter")
                : Data.GetValue(@"GeneralSettings\DefaultPrinter");

            Data.SetValue(configPath + "Printer", printer);
        }

        private void RenameDestinationToSource(string configPath)
        {
            MoveValue(configPath + @"DestinationPath", configPath + "SourceFilesPath");
        }

        private void SetFileMovers(string configPath)
        {
            SetSourceFileMover(configPath);
            SetUnprintableFileMover(configPath);
        }

        private void SetUnprintableFileMover(string configPath)
        {
            // Here a missing flag defaults to true, which gives Move; only an explicit false gives
            // None.
            var useUnprintableFolder = GetBool(Data.GetValue(configPath + @"UseUnprintableFolder")) ?? true;
            var unprintableFileMover = useUnprintableFolder ? FileMover.Move : FileMover.None;

            Data.SetValue(configPath + "UnprintableFileMover", unprintableFileMover.ToString());
        }

        private void SetSourceFileMover(string configPath)
        {
            var useDestinationFolder = GetBool(Data.GetValue(configPath + @"UseDestinationFolder")) ?? true;
            // True or missing maps to Move, and an explicit false maps to Delete.
            var sourceFileMover = useDestinationFolder ? FileMover.Move : FileMover.Delete;

            Data.SetValue(configPath + "SourceFileMover", sourceFileMover.ToString());
        }

        private void ApplyToAllConfigs(Action<string> mapFunction)
        {
            // If numClasses is missing or not an integer, no config is changed, but UpgradeV0ToV1
            // still sets the version to 1.
            var classCount = GetInt(Data.GetValue(@"HotFolderConfigs\numClasses"));

            if (classCount.HasValue)
                for (var i = 0; i < classCount; i++)
                {
                    // The path ends with a backslash so callers can append key names directly,
                    // e.g. HotFolderConfigs\0\Printer.
                    var configPath = string.Format(@"HotFolderConfigs\{0}\", i);
                    mapFunction(configPath);
                }
        }

        private void MoveValue(string oldPath, string newPath)
        {
            // The value is written to the new key before the old key is removed, so it is never
            // absent from both.
            var value = Data.GetValue(oldPath);
            Data.SetValue(newPath, value);
            Data.RemoveValue(oldPath);
        }

        private int? GetInt(string s)
        {
            int result;
            return Int32.TryParse(s, out result)
                ? result
                : (int?) null;
        }

        private bool? GetBool(string s)
        {
            bool result;
            return Boolean.TryParse(s, out result)
                ? result
                : (bool?) null;
        }
    }
}
