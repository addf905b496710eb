using System.IO;
using taldario.DataStorage;
using taldario.DataStorage.Storage;
using taldario.PDFCreator.Conversion.Settings;
using Xunit;

namespace Enterprise.Tests.Settings
{
    public class PdfCreatorSettingsTests
    {
        [Fact]
        public void UnreadableOrMissingValuesKeepTheDefaults()
        {
            var data = Data.CreateDataStorage();
            // Neither value parses: the first is not a boolean and the second is not a count.
            data.SetValue(@"ApplicationSettings\UsageStatistics\Enable", "maybe");
            data.SetValue(@"ConversionProfiles\numClasses", "x");
            var settings = new PdfCreatorSettings();
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "First" });
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "Second" });
            // Set to true so that a reset to a default would show; an unreadable value must leave
            // the current value in place.
            settings.ApplicationSettings.UsageStatistics.Enable = true;
            settings.ReadValues(data, "");
            Assert.True(settings.ApplicationSettings.UsageStatistics.Enable);
            // The unreadable count keeps both profiles instead of clearing the list.
            Assert.Equal(2, settings.ConversionProfiles.Count);
        }

        [Fact]
        public void MailTextsOfSeveralLinesAndBackslashesSurviveSaveAndLoad()
        {
            // A random subfolder keeps runs from sharing a file; it is removed before the asserts,
            // so a failing comparison leaves nothing behind.
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Settings.ini");
            var settings = new PdfCreatorSettings();
            var profile = new ConversionProfile { Name = "Mail" };
            profile.EmailClient.Content = "Hello,\r\nthe file is attached.";
            // Literal backslashes, the text "\r\n" and a trailing backslash must come back
            // unchanged rather than be read as escapes.
            profile.EmailSmtp.Content = @"C:\new\report \\ \r\n\";
            settings.ConversionProfiles.Add(profile);
            settings.SaveData(new IniStorage(), file);

            var loaded = new PdfCreatorSettings();
            loaded.LoadData(new IniStorage(), file);
            Directory.Delete(Path.GetDirectoryName(file), true);

            Assert.Equal(profile.EmailClient.Content, loaded.ConversionProfiles[0].EmailClient.Content);
            Assert.Equal(profile.EmailSmtp.Content, loaded.ConversionProfiles[0].EmailSmtp.Content);
        }
    }
}
