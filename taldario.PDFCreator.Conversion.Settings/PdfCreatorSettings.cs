using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using taldario.DataStorage;
using taldario.DataStorage.Storage;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>
    /// All settings of the PDF printer program: its application settings and its conversion
    /// profiles. HotFolder, the settings dialogs and the printing program share one file of them.
    /// </summary>
    public partial class PdfCreatorSettings : SettingsBase
    {
        /// <summary>
        /// The shared settings file: the one the environment variable TALDARIO_PDFCREATOR_SETTINGS
        /// names, else Settings.ini in the user's application-data folder.
        /// </summary>
        public static string SettingsFile { get; set; } =
            Environment.GetEnvironmentVariable("TALDARIO_PDFCREATOR_SETTINGS") ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "taldario", "PDFCreator", "Settings.ini");

        public ApplicationSettings ApplicationSettings { get; set; } = new ApplicationSettings();

        public ObservableCollection<ConversionProfile> ConversionProfiles { get; set; } = new ObservableCollection<ConversionProfile>();

        public void LoadData(IStorage storage, string fileName)
        {
            ReadValues(Data.CreateDataStorage(storage, fileName), "");
        }

        public void SaveData(IStorage storage, string fileName)
        {
            var data = Data.CreateDataStorage();
            StoreValues(data, "");
            storage.WriteData(data, fileName);
        }

        /// <summary>Settings read from the shared file; a missing file gives the defaults.</summary>
        public static PdfCreatorSettings Load()
        {
            var settings = new PdfCreatorSettings();
            settings.LoadData(new IniStorage(), SettingsFile);
            return settings;
        }

        public void Save()
        {
            SaveData(new IniStorage(), SettingsFile);
        }

        public ConversionProfile GetProfileByGuid(string guid)
        {
            return ConversionProfiles.FirstOrDefault(p => p.Guid == guid);
        }

        public PdfCreatorSettings Copy()
        {
            return (PdfCreatorSettings)CopyValues();
        }
    }
}
