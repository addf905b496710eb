/*
 * Covers how hot folder settings persist and migrate. SettingsManager writes and reads an INI file
 * in a per-test temp folder. SettingsUpgrader turns version 0 keys into the current layout.
 * SynchronizedCollection copies edits made on its observable side into a config's Filter list.
 * xUnit builds a new class instance per test, so each test gets its own folder, which Dispose
 * deletes.
 */
using System;
using System.IO;
using System.Linq;
using HotFolder.Settings;
using taldario.DataStorage;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils.SettingsUtil;
using taldario.HotFolder.ViewModels.Wrapper;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    public class SettingsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hfs-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The file sits in a HotFolder subfolder that does not exist at first, so SaveSettings
        /// must create it.
        /// </summary>
        private string File_ => Path.Combine(_dir, "HotFolder", "HotFolder.ini");

        public void Dispose()
        {
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

        [Fact]
        public void SaveAndLoad_RoundTripsEverySetting()
        {
            var manager = new SettingsManager(File_);
            manager.Settings.GeneralSettings.Language = "german";
            manager.Settings.GeneralSettings.LoggingLevel = LoggingLevel.Debug;
            // One fully set config and one nearly empty one check that both set values and
            // defaults survive the round trip.
            manager.Settings.HotFolderConfigs.Add(new HotFolderConfig
            {
                Name = "Scans", HotFolderPath = @"C:\Scans", Printer = "PDFCreator",
                SourceFileMover = FileMover.Move, SourceFilesPath = @"C:\Done",
                UnprintableFileMover = FileMover.None, UnprintableFilesPath = @"C:\Bad",
                FilterOption = FilterOption.Restrict, Filter = { ".pdf", ".txt" }
            });
            manager.Settings.HotFolderConfigs.Add(new HotFolderConfig { Name = "Second" });
            manager.SaveSettings();

            var loaded = new SettingsManager(File_);
            loaded.LoadSettings();

            Assert.Equal("german", loaded.Settings.GeneralSettings.Language);
            Assert.Equal(LoggingLevel.Debug, loaded.Settings.GeneralSettings.LoggingLevel);
            Assert.Equal(new[] { "Scans", "Second" }, loaded.Settings.HotFolderConfigs.Select(c => c.Name));
            var c0 = loaded.Settings.HotFolderConfigs[0];
            Assert.Equal(new object[] { @"C:\Scans", "PDFCreator", FileMover.Move, @"C:\Done", FileMover.None, @"C:\Bad", FilterOption.Restrict },
                new object[] { c0.HotFolderPath, c0.Printer, c0.SourceFileMover, c0.SourceFilesPath, c0.UnprintableFileMover, c0.UnprintableFilesPath, c0.FilterOption });
            Assert.Equal(new[] { ".pdf", ".txt" }, c0.Filter);
            // A filter that was never set loads as an empty list, not null.
            Assert.Empty(loaded.Settings.HotFolderConfigs[1].Filter);
            // Saving stamps the file with the current settings version.
            Assert.Contains("SettingsVersion=1", File.ReadAllText(File_));
        }

        [Fact]
        public void Load_UpgradesAVersion0File()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(File_));
            // A version 0 file has no SettingsVersion key, old key names, numClasses as the count
            // of configs, and CRLF line ends.
            File.WriteAllText(File_, string.Join("\r\n",
                "[GeneralSettings]", "DefaultPrinter=Default PDF", "Language=english",
                "[HotFolderConfigs]", "numClasses=2",
                @"[HotFolderConfigs\0]", "Name=Custom", "HotFolderPath=/in", "UseCustomPrinter=True", "CustomPrinter=Mine",
                "UseDestinationFolder=False", "DestinationPath=/done", "UseUnprintableFolder=False",
                @"[HotFolderConfigs\1]", "Name=Plain", "DestinationPath=/done1"));

            var manager = new SettingsManager(File_);
            manager.LoadSettings();

            var custom = manager.Settings.HotFolderConfigs[0];
            // UseCustomPrinter=True takes CustomPrinter. UseDestinationFolder=False becomes Delete
            // while keeping DestinationPath as the source path. UseUnprintableFolder=False becomes
            // None.
            Assert.Equal(new object[] { "Mine", FileMover.Delete, "/done", FileMover.None },
                new object[] { custom.Printer, custom.SourceFileMover, custom.SourceFilesPath, custom.UnprintableFileMover });
            var plain = manager.Settings.HotFolderConfigs[1];
            // With no flags, the printer falls back to DefaultPrinter from GeneralSettings, and
            // both movers become Move.
            Assert.Equal(new object[] { "Default PDF", FileMover.Move, "/done1", FileMover.Move },
                new object[] { plain.Printer, plain.SourceFileMover, plain.SourceFilesPath, plain.UnprintableFileMover });
        }

        [Fact]
        public void Upgrader_TreatsMissingOrNonNumericValuesAsZeroOrNone()
        {
            var data = Data.CreateDataStorage();
            // A version that is not a number reads as 0, so an upgrade is required.
            data.SetValue(SettingsUpgrader.VersionSettingPath, "abc");
            data.SetValue(@"HotFolderConfigs\numClasses", "two");
            data.SetValue(@"HotFolderConfigs\0\UseCustomPrinter", "maybe");
            var upgrader = new SettingsUpgrader(data);

            Assert.Equal(0, upgrader.SettingsVersion);
            Assert.True(upgrader.RequiresUpgrade(1));
            upgrader.Upgrade(3);

            // numClasses is not a number, so no config is touched, but the version still moves on.
            Assert.Null(data.GetValue(@"HotFolderConfigs\0\Printer"));
            Assert.Equal(1, upgrader.SettingsVersion);
            Assert.False(upgrader.RequiresUpgrade(1));
        }

        [Fact]
        public void Upgrader_LeavesCurrentSettingsAlone()
        {
            var data = Data.CreateDataStorage();
            data.SetValue(SettingsUpgrader.VersionSettingPath, "1");
            data.SetValue(@"HotFolderConfigs\numClasses", "1");
            data.SetValue(@"HotFolderConfigs\0\SourceFileMover", "Delete");

            // At version 1, Upgrade(1) must leave the current SourceFileMover value untouched.
            new SettingsUpgrader(data).Upgrade(1);

            Assert.Equal("Delete", data.GetValue(@"HotFolderConfigs\0\SourceFileMover"));
        }

        [Fact]
        public void FilterList_EditsOnTheBoundSideReachTheConfig()
        {
            var config = new HotFolderConfig { Filter = { ".a", ".b" } };
            // The list wraps config.Filter, and edits to its ObservableCollection are copied into
            // that same list.
            var list = new SynchronizedCollection<string>(config.Filter);

            list.ObservableCollection.Add(".c");
            list.ObservableCollection.Remove(".a");
            // After the add and remove the list is .b, .c; Move(1, 0) brings .c to the front.
            list.ObservableCollection.Move(1, 0);
            Assert.Equal(new[] { ".c", ".b" }, config.Filter);

            // Clear also reaches the config, leaving its filter empty.
            list.ObservableCollection.Clear();
            Assert.Empty(config.Filter);
        }
    }
}
