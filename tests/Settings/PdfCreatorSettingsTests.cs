using System;
using System.IO;
using taldario.DataStorage;
using taldario.DataStorage.Storage;
using taldario.PDFCreator.Conversion.Settings;
using Xunit;

namespace Enterprise.Tests.Settings
{
    public class PdfCreatorSettingsTests
    {
        private static PdfCreatorSettings Sample()
        {
            var settings = new PdfCreatorSettings();
            var profile = new ConversionProfile { Name = "Büro", Guid = "g-1" };
            profile.AutoSave.Enabled = true;
            profile.AutoSave.TargetDirectory = @"C:\out";
            settings.ConversionProfiles.Add(profile);
            settings.ConversionProfiles.Add(new ConversionProfile { Name = "Second", Guid = "g-2" });
            settings.ApplicationSettings.PrinterMappings.Add(new PrinterMapping("HotPrinter", "g-1"));
            settings.ApplicationSettings.UsageStatistics.Enable = true;
            return settings;
        }

        [Fact]
        public void SavedSettingsLoadBackFromTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                Sample().SaveData(new IniStorage(), file);
                var loaded = new PdfCreatorSettings();
                loaded.LoadData(new IniStorage(), file);

                Assert.Equal(2, loaded.ConversionProfiles.Count);
                var profile = loaded.GetProfileByGuid("g-1");
                Assert.Equal("Büro", profile.Name);
                Assert.True(profile.AutoSave.Enabled);
                Assert.Equal(@"C:\out", profile.AutoSave.TargetDirectory);
                Assert.Equal("HotPrinter", loaded.ApplicationSettings.PrinterMappings[0].PrinterName);
                Assert.True(loaded.ApplicationSettings.UsageStatistics.Enable);
                Assert.Null(loaded.GetProfileByGuid("missing"));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void UnreadableOrMissingValuesKeepTheDefaults()
        {
            var data = Data.CreateDataStorage();
            data.SetValue(@"ApplicationSettings\UsageStatistics\Enable", "maybe");
            data.SetValue(@"ConversionProfiles\numClasses", "x");
            var settings = Sample();
            settings.ReadValues(data, "");
            Assert.True(settings.ApplicationSettings.UsageStatistics.Enable);
            Assert.Equal(2, settings.ConversionProfiles.Count);
        }

        [Fact]
        public void CopyIsDeepAndComparesEqualUntilChanged()
        {
            var settings = Sample();
            var copy = settings.Copy();
            Assert.True(copy.HasSameValues(settings));
            copy.ConversionProfiles[0].AutoSave.TargetDirectory = "other";
            Assert.Equal(@"C:\out", settings.ConversionProfiles[0].AutoSave.TargetDirectory);
            Assert.False(copy.HasSameValues(settings));
        }
    }
}
