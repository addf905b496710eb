using System;
using System.ComponentModel;
using System.Linq;

namespace taldario.PDFCreator.Conversion.Settings
{
    public partial class PdfCreatorSettings
    {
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
        [Browsable(false)] public string LastUsedProfilGuid { get => LastUsedProfileGuid; set => LastUsedProfileGuid = value; }
    }
}
