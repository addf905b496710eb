using System;
using System.Linq;

namespace taldario.PDFCreator.Conversion.Settings
{
    public partial class PdfCreatorSettings
    {
        /// <summary>The GUID of the default profile, which every printer without its own profile uses.</summary>
        public const string DefaultProfileGuid = "DefaultGuid";

        /// <summary>
        /// The GUID of the profile mapped to the printer, or null when none is; an empty GUID in the
        /// mapping (the application settings dialog's "default profile" entry) gives the default profile.
        /// </summary>
        public string GetProfileGuidForPrinter(string printerName)
        {
            var guid = ApplicationSettings.PrinterMappings
                .FirstOrDefault(x => x.PrinterName.Equals(printerName, StringComparison.OrdinalIgnoreCase))?.ProfileGuid;
            return guid == "" ? DefaultProfileGuid : guid;
        }

        public ConversionProfile GetProfileByName(string name)
        {
            return ConversionProfiles.FirstOrDefault(p => p.Name == name);
        }

        /// <summary>The first printer mapped to the profile, or null.</summary>
        public PrinterMapping GetPrinterByProfile(ConversionProfile profile)
        {
            return ApplicationSettings.PrinterMappings.FirstOrDefault(m => m.ProfileGuid == profile.Guid);
        }

        public PrinterMapping GetPrinterForProfile(ConversionProfile profile)
        {
            return GetPrinterByProfile(profile);
        }

        /// <summary>The default profile first, then the others by name.</summary>
        public void SortConversionProfiles()
        {
            var sorted = ConversionProfiles.OrderBy(p => p.Properties.IsDefault ? 0 : 1)
                .ThenBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
            ConversionProfiles.Clear();
            foreach (var profile in sorted)
                ConversionProfiles.Add(profile);
        }
    }

    public partial class ApplicationSettings
    {
        public string LastUsedProfileGuid { get; set; } = "";
    }
}
