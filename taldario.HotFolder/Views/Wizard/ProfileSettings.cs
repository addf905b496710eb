using System;
using System.Linq;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.HotFolder.Views.Wizard
{
    /// <summary>
    /// Holds the wizard's profile choices that later steps read.
    /// </summary>
    public class ProfileSettings
    {
        public string ProfileName { get; set; }

        public string OutputDirectory { get; set; }

        /// <summary>
        /// Writes the choices to PDFCreator's settings and saves them: the profile of that name
        /// (created when there is none; the default profile is never taken) saves automatically
        /// to the output folder, and the printer is mapped to it.
        /// </summary>
        public void Store(PdfCreator pdfCreator, string printerName)
        {
            var settings = pdfCreator.Settings;
            var profile = settings.ConversionProfiles.FirstOrDefault(x => x.Guid != PdfCreator.DefaultProfileGuid && x.Name.Equals(ProfileName));
            if (profile == null)
            {
                profile = new ConversionProfile { Name = ProfileName };
                settings.ConversionProfiles.Add(profile);
            }

            profile.AutoSave.Enabled = true;
            profile.AutoSave.TargetDirectory = OutputDirectory;

            var mappings = settings.ApplicationSettings.PrinterMappings;
            var mapping = mappings.FirstOrDefault(x => x.PrinterName.Equals(printerName, StringComparison.OrdinalIgnoreCase));
            if (mapping == null)
                mappings.Add(new PrinterMapping(printerName, profile.Guid));
            else
                mapping.ProfileGuid = profile.Guid;

            pdfCreator.SavePdfCreatorSettings(settings);
        }
    }
}
