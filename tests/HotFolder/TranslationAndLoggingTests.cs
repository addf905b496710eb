/*
 * Tests TranslationUtil against ini files written to a temporary folder, and tests LoggingUtil's
 * NLog file rule. Each test gets a fresh folder holding an English and a German file. Init points
 * a TranslationUtil at that folder and initializes it from settings that name the language by file
 * stem. The cases cover lookup and formatting, fallback to english.ini and then to the passed
 * defaults, a temporary language that is reverted, the shipped Languages folder, and how log
 * levels change the single file rule.
 */
using System;
using System.IO;
using System.Linq;
using NLog;
using taldario.HotFolder.Settings;
using HotFolderSettings = taldario.HotFolder.Settings.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.Logging;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    public class TranslationAndLoggingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID gives every test its own folder
        /// and files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hft-" + Guid.NewGuid().ToString("N"));

        public TranslationAndLoggingTests()
        {
            Directory.CreateDirectory(_dir);
            // The language's shown name sits under [Language] NativeName, and the texts sit under
            // section and key; only the German file has Count, with a {0} placeholder.
            File.WriteAllText(Path.Combine(_dir, "english.ini"), "[Language]\r\nNativeName=English\r\n[App]\r\nAlreadyRunning=EN running\r\n");
            File.WriteAllText(Path.Combine(_dir, "german.ini"), "[Language]\r\nNativeName=Deutsch\r\n[App]\r\nAlreadyRunning=DE läuft\r\nCount={0} Dateien\r\n");
        }

        public void Dispose() => Directory.Delete(_dir, true);

        private TranslationUtil Init(string language)
        {
            var util = new TranslationUtil { TranslationPath = _dir };
            util.InitTranslator(new HotFolderSettings { GeneralSettings = { Language = language } });
            return util;
        }

        [Fact]
        public void InitTranslator_UsesTheStoredLanguageAndFormatsItsTexts()
        {
            var util = Init("german");
            Assert.Equal("DE läuft", util.GetTranslation("App", "AlreadyRunning", "default"));
            Assert.Equal("3 Dateien", util.GetFormattedTranslation("App", "Count", "{0} files", 3));
            Assert.Equal("default", util.GetTranslation("App", "Missing", "default"));
        }

        [Fact]
        public void InitTranslator_FallsBackToEnglishThenToTheDefaults()
        {
            Assert.Equal("EN running", Init("klingon").GetTranslation("App", "AlreadyRunning", "default"));

            // With english.ini gone too, an unknown language still initializes, and formatting
            // falls back to the default text: {0} files with 2 gives 2 files.
            File.Delete(Path.Combine(_dir, "english.ini"));
            var util = Init("klingon");
            Assert.True(util.IsInitialized);
            Assert.Equal("2 files", util.GetFormattedTranslation("App", "Count", "{0} files", 2));
        }

        [Fact]
        public void TemporaryTranslation_IsRevertedToTheStoredOne()
        {
            var util = Init("german");
            var english = util.GetAvailableLanguages().Single(l => l.NativeName == "English");

            Assert.True(util.SetTemporaryTranslation(english));
            // A file name that is not in the folder returns false and leaves the English preview
            // active, as the next assertion shows.
            Assert.False(util.SetTemporaryTranslation("missing.ini"));
            Assert.Equal("EN running", util.GetTranslation("App", "AlreadyRunning", ""));

            util.RevertTemporaryTranslation();
            Assert.Equal("DE läuft", util.GetTranslation("App", "AlreadyRunning", ""));
        }

        [Fact]
        public void TranslationPath_FindsTheShippedLanguagesFolder()
        {
            var util = new TranslationUtil();
            // With no path set, the default points at a Languages folder that must sit beside the
            // tests and contain english.ini.
            Assert.Equal("Languages", Path.GetFileName(util.TranslationPath));
            Assert.Contains(util.GetAvailableLanguages(), l => l.FileName == "english.ini");
        }

        [Fact]
        public void LoggingLevels_EnableChangeAndDisableTheFileRule()
        {
            // The log goes to the user's local application data, which Mono takes from
            // XDG_DATA_HOME: here the test's folder; logging is switched off again afterwards.
            var dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dir);
            try
            {
                LoggingUtil.InitLogging();
                Assert.Equal(LogLevel.Info, LogManager.Configuration.LoggingRules.Single().Levels.Min());

                LoggingUtil.ChangeLogLevel(LoggingLevel.Warn);
                Assert.Equal(LogLevel.Warn, LogManager.Configuration.LoggingRules.Single().Levels.Min());

                // Off removes the rule altogether, and a later level adds it back.
                LoggingUtil.ApplyLogging(LoggingLevel.Off);
                Assert.Empty(LogManager.Configuration.LoggingRules);

                LoggingUtil.ApplyLogging(LoggingLevel.Trace);
                Assert.Equal(LogLevel.Trace, LogManager.Configuration.LoggingRules.Single().Levels.Min());
                Assert.EndsWith(Path.Combine("HotFolder", "HotFolder.log"), LoggingUtil.LogFile);
            }
            finally
            {
                // NLog's configuration and the environment variable are process-wide, so both are
                // reset to keep later tests unaffected.
                LogManager.Configuration = null;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
        }
    }
}
