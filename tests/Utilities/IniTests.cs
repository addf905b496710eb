/*
 * Tests the INI helpers: IniFile writing and reading values by section and key, ini_config writing
 * to its temp config and reading back, SoftUtility.SetCourse storing the guide flag, and read_ini
 * choosing a language from a stored value or the current culture. Each test gets its own temp
 * folder and a GUID-named app ini, and Dispose deletes the folder, that ini and its copy in the
 * temp config folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using taldario.PDFCreator.Utilities.UserUtility;
using Xunit;

namespace Enterprise.Tests.Utilities
{
    // ini_config keeps its file name in a static field and writes to one shared temp config, and the
    // link tests change PATH, so these tests run alone.
    [CollectionDefinition("ini", DisableParallelization = true)]
    public class IniCollection { }

    [Collection("ini")]
    public class IniTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes into a folder of its
        /// own.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"));
        // read_ini looks in the program's folder, which has no backslash under Mono, so the bare
        // name is resolved by the kernel32 stand-in against the working folder.
        private readonly string _appIni = "u1-" + Guid.NewGuid().ToString("N") + ".ini";

        public IniTests() { Directory.CreateDirectory(_dir); }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            File.Delete(_appIni);
            // This is the copy that read_ini's language correction writes into the temp config
            // folder.
            File.Delete(new ini_config("config.ini").TempPath + "\\" + _appIni);
        }

        [Fact]
        public void IniFile_WritesAndReadsValues()
        {
            var ini = new IniFile(_dir + "\\a.ini");
            Assert.True(ini.IniWriteValue("App", "language", "ja"));
            Assert.True(ini.IniWriteValue("Other", "name", "\u4e2d\u6587 x"));
            Assert.True(ini.IniWriteValue("App", "language", "zh-tw"));
            // Lookups ignore the case of section and key, and a second write to App/language
            // replaces its value instead of adding a line.
            Assert.Equal("zh-tw", ini.IniReadValue("app", "LANGUAGE"));
            Assert.Equal("\u4e2d\u6587 x", ini.IniReadValue("Other", "name"));
            // The file is read back through Path.Combine, so this also checks that the backslash
            // path reached the same file; sections keep the order of their first write.
            Assert.Equal(new[] { "[App]", "language=zh-tw", "[Other]", "name=\u4e2d\u6587 x" }, File.ReadAllLines(Path.Combine(_dir, "a.ini")));
        }

        [Fact]
        public void IniFile_MissingKeyGivesDefaultAndLongValuesAreCut()
        {
            var ini = new IniFile(_dir + "\\b.ini");
            Assert.Equal("def", ini.IniReadValue("App", "none", "def"));
            ini.IniWriteValue("App", "long", "abcdefgh");
            // The size counts one terminating character: size 4 returns three characters, "abc" of
            // "abcdefgh", and size 2 cuts the default "def" to "d".
            Assert.Equal("abc", ini.IniReadValue("App", "long", size: 4));
            Assert.Equal("d", ini.IniReadValue("App", "none", "def", size: 2));
            // Writing null still succeeds, and the key then reads as empty.
            Assert.True(ini.IniWriteValue("App", "long", null));
            Assert.Equal("", ini.IniReadValue("App", "long"));
            // A folder that does not exist is not created; the write returns false.
            Assert.False(new IniFile(_dir + "\\missing\\c.ini").IniWriteValue("App", "k", "v"));
        }

        [Fact]
        public void IniConfig_WriteIniAndReadIniFromTheTempFolder()
        {
            var config = new ini_config("config.ini");
            Assert.True(config.write_ini("u1key", "Value"));
            // "Value" comes back as "value", so read_ini returns the stored text lowercased.
            Assert.Equal("value", ini_config.read_ini("u1key", "App", config.TempPath));
        }

        [Fact]
        public void SetCourse_StoresThatTheGuideWasShown()
        {
            string tempPath = new ini_config("config.ini").TempPath;
            SoftUtility.SetCourse(false);
            Assert.Equal("false", ini_config.read_ini("course", "App", tempPath));
            SoftUtility.SetCourse(true);
            Assert.Equal("true", ini_config.read_ini("course", "App", tempPath));
        }

        [Fact]
        public void ReadIniLanguage_SupportedUnsupportedAndNothingStored()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            var config = new ini_config(_appIni);
            try
            {
                config.IniWriteValue("App", "language", "JA", _appIni);
                // Besides returning the normalised code, a supported language also becomes the
                // thread's UI culture.
                Assert.Equal("ja", ini_config.read_ini("language"));
                Assert.Equal("ja", Thread.CurrentThread.CurrentUICulture.Name);

                config.IniWriteValue("App", "language", "de", _appIni);
                // "de" is not supported, so it is answered with "en".
                Assert.Equal("en", ini_config.read_ini("language"));
                // The correction goes to the temp config of the same name, and the name is kept.
                Assert.Equal("en", ini_config.IniReadValue("App", "language", config.TempPath + "\\" + _appIni));
                config.IniWriteValue("App", "language", "", _appIni);
                // Each pair is culture:expected language, used when nothing is stored; a German
                // culture gives "zh-cn", not "en".
                foreach (var c in new[] { "en-US:en", "ja-JP:ja", "zh-HK:zh-tw", "de-DE:zh-cn" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(c.Split(':')[0]);
                    Assert.Equal(c.Split(':')[1], ini_config.read_ini("language"));
                }
                // An invariant culture falls back to the installed UI culture, and to "zh-cn" when
                // that has no name either (as with LANG=C).
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                if (CultureInfo.InstalledUICulture.Name == "")
                    Assert.Equal("zh-cn", ini_config.read_ini("language"));
            }
            finally
            {
                // read_ini changes the UI culture and the loop changes the culture, so both are
                // put back for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
}
