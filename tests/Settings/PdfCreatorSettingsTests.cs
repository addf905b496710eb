using taldario.DataStorage;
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
            data.SetValue(@"ApplicationSettings\UsageStatistics\Enable", "maybe");
            data.SetValue(@"ConversionProfiles\numClasses", "x");
            var settings = new PdfCreatorSettings();
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "First" });
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "Second" });
            settings.ApplicationSettings.UsageStatistics.Enable = true;
            settings.ReadValues(data, "");
            Assert.True(settings.ApplicationSettings.UsageStatistics.Enable);
            Assert.Equal(2, settings.ConversionProfiles.Count);
        }
    }
}
