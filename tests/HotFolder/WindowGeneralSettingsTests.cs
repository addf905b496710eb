/*
 * Tests GeneralSettingsTabViewModel against a TranslationUtil set up from an English and a German
 * ini file in a per-test temp folder. Edits to the language, the logging level and the
 * start-with-Windows flag stay in the view model until SaveChangesToSettings writes them into the
 * shared settings object. The settings store the language by file stem. Choosing a language in the
 * tab switches the translation at once, and RevertTemporaryTranslation brings back the stored one.
 */
using System;
using System.IO;
using System.Linq;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls;
using Xunit;
using HotFolderSettings = taldario.HotFolder.Settings.Settings;

namespace Enterprise.Tests.HotFolder
{
    public class WindowGeneralSettingsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hfw-" + Guid.NewGuid().ToString("N"));
        private readonly TranslationUtil _translationUtil;
        /// <summary>
        /// Shared by the translation util and the view model; the tests read it to see when edits
        /// arrive.
        /// </summary>
        private readonly HotFolderSettings _settings = new HotFolderSettings
        {
            GeneralSettings = { Language = "english", LoggingLevel = LoggingLevel.Info }
        };

        public WindowGeneralSettingsTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "english.ini"), "[Language]\r\nNativeName=English\r\n[App]\r\nAlreadyRunning=EN running\r\n");
            File.WriteAllText(Path.Combine(_dir, "german.ini"), "[Language]\r\nNativeName=Deutsch\r\n[App]\r\nAlreadyRunning=DE läuft\r\n");
            _translationUtil = new TranslationUtil { TranslationPath = _dir };
            _translationUtil.InitTranslator(_settings);
        }

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void GeneralTab_ShowsTheStoredValues_AndWritesEditsOnlyWhenSaved()
        {
            // Assigning Settings fills the tab from them; StartWithWindows starts false because
            // the settings leave it unset.
            var viewModel = new GeneralSettingsTabViewModel(_translationUtil) { Settings = _settings };
            Assert.Equal("English", viewModel.SelectedLanguage.NativeName);
            Assert.Equal(LoggingLevel.Info, viewModel.LoggingLevel);
            Assert.False(viewModel.StartWithWindows);

            viewModel.SelectedLanguage = viewModel.Languages.Single(l => l.NativeName == "Deutsch");
            viewModel.LoggingLevel = LoggingLevel.Debug;
            viewModel.StartWithWindows = true;
            Assert.Equal("english", _settings.GeneralSettings.Language);
            Assert.Equal(LoggingLevel.Info, _settings.GeneralSettings.LoggingLevel);

            viewModel.SaveChangesToSettings();
            // The stored language is the file name without .ini, not the native name shown in the
            // list.
            Assert.Equal("german", _settings.GeneralSettings.Language);
            Assert.Equal(LoggingLevel.Debug, _settings.GeneralSettings.LoggingLevel);
            Assert.True(_settings.GeneralSettings.StartWithWindows);
        }

        [Fact]
        public void GeneralTab_PreviewsAChosenLanguage_UntilTheWindowRevertsIt()
        {
            var viewModel = new GeneralSettingsTabViewModel(_translationUtil) { Settings = _settings };
            Assert.Equal("EN running", _translationUtil.GetTranslation("App", "AlreadyRunning", ""));

            viewModel.SelectedLanguage = viewModel.Languages.Single(l => l.NativeName == "Deutsch");
            Assert.Equal("DE läuft", _translationUtil.GetTranslation("App", "AlreadyRunning", ""));

            // Reverting happens on the translation util, not through the view model.
            _translationUtil.RevertTemporaryTranslation();
            Assert.Equal("EN running", _translationUtil.GetTranslation("App", "AlreadyRunning", ""));
        }
    }
}
