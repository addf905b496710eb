/*
 * Holds the printer-to-profile mappings and the usage statistics switch of ApplicationSettings,
 * with a typed copy.
 */
using System.Collections.ObjectModel;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>The PDF printer program's own settings: printers and their profiles, usage statistics.</summary>
    public partial class ApplicationSettings : SettingsBase
    {
        public ObservableCollection<PrinterMapping> PrinterMappings { get; set; } = new ObservableCollection<PrinterMapping>();

        public UsageStatistics UsageStatistics { get; set; } = new UsageStatistics();

        /// <summary>
        /// The result of CopyValues is cast back to ApplicationSettings; the cast throws if it
        /// yields another type.
        /// </summary>
        public ApplicationSettings Copy()
        {
            return (ApplicationSettings)CopyValues();
        }
    }

    /// <summary>Which conversion profile a printer uses.</summary>
    public partial class PrinterMapping : SettingsBase
    {
        public PrinterMapping() { }

        /// <summary>
        /// Links one printer to a conversion profile by the profile's GUID, kept as a string.
        /// </summary>
        public PrinterMapping(string printerName, string profileGuid)
        {
            PrinterName = printerName;
            ProfileGuid = profileGuid;
        }

        public string PrinterName { get; set; } = "";
        public string ProfileGuid { get; set; } = "";
    }

    public partial class UsageStatistics : SettingsBase
    {
        /// <summary>
        /// Defaults to false, so usage statistics stay off until set.
        /// </summary>
        public bool Enable { get; set; }
    }
}
