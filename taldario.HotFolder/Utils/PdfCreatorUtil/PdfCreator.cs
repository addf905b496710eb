using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using taldario.PDFCreator.Conversion.Settings;
using SystemInterface.Microsoft.Win32;
using SystemWrapper.Microsoft.Win32;

namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    /// <summary>
    /// The installed PDFCreator: its program file, found where its setup records it in the
    /// registry (or named by the environment variable TALDARIO_PDFCREATOR_PATH), its version, and
    /// its shared settings with the profiles and the printers mapped to them.
    /// </summary>
    public class PdfCreator : IPdfCreator
    {
        public const string DefaultProfileGuid = PdfCreatorSettings.DefaultProfileGuid;
        private const string InstallKey = @"SOFTWARE\taldario\PDFCreator";
        private const string ApplicationPathValue = "ApplicationPath";
        private const string PrinterHelperFileName = "PrinterHelper.exe";
        private static readonly Version MinimumVersion = new Version(1, 0);

        public PdfCreator() : this(new RegistryWrap())
        {
        }

        public PdfCreator(IRegistry registry)
        {
            PdfCreatorPath = Environment.GetEnvironmentVariable("TALDARIO_PDFCREATOR_PATH")
                             ?? registry.LocalMachine.OpenSubKey(InstallKey, false)?.GetValue(ApplicationPathValue) as string;
        }

        /// <summary>The program file, e.g. C:\Program Files\PDFCreator\PDFCreator.exe.</summary>
        public string PdfCreatorPath { get; set; }

        public string PdfCreatorDir => Path.GetDirectoryName(PdfCreatorPath ?? "");

        /// <summary>The program that adds and deletes printers, beside PDFCreator.</summary>
        public string PrinterHelperPath => Path.Combine(PdfCreatorDir, PrinterHelperFileName);

        private PdfCreatorSettings _settings;

        /// <summary>The shared settings, read from their file on first use and on ReloadSettings.</summary>
        public PdfCreatorSettings Settings => _settings ?? (_settings = PdfCreatorSettings.Load());

        public bool IsInstalled()
        {
            return !string.IsNullOrEmpty(PdfCreatorPath) && File.Exists(PdfCreatorPath);
        }

        public bool MinVersionIsInstalled()
        {
            if (!IsInstalled())
                return false;
            var info = FileVersionInfo.GetVersionInfo(PdfCreatorPath);
            var version = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
            return version >= MinimumVersion;
        }

        public void ReloadSettings()
        {
            _settings = PdfCreatorSettings.Load();
        }

        public void SavePdfCreatorSettings(PdfCreatorSettings settings)
        {
            settings.Save();
        }

        /// <summary>Empty when the printer's profile saves automatically to a folder.</summary>
        public string GetPrinterWarningMessage(string printerName, ITranslationUtil translationUtil)
        {
            var profile = Settings.GetProfileByGuid(GetProfileGuid(printerName));
            if (profile == null)
                return translationUtil.GetTranslation("PdfCreator", "NoProfile", "No profile is assigned to this printer.");
            if (!profile.AutoSave.Enabled || string.IsNullOrWhiteSpace(profile.AutoSave.TargetDirectory))
                return translationUtil.GetFormattedTranslation("PdfCreator", "NoAutosave",
                    "The profile {0} does not save automatically to a folder.", profile.Name);
            return "";
        }

        public string GetAutosaveTargetDirectory(string profileGuid)
        {
            return Settings.GetProfileByGuid(profileGuid)?.AutoSave.TargetDirectory;
        }

        /// <summary>Null when no profile is mapped to the printer.</summary>
        public string GetProfileGuid(string printerName)
        {
            return Settings.GetProfileGuidForPrinter(printerName);
        }

        public string GetProfileNameForGuid(string profileGuid)
        {
            return Settings.GetProfileByGuid(profileGuid)?.Name;
        }

        public string GetProfilenameForPrinter(string printerName)
        {
            return GetProfileNameForGuid(GetProfileGuid(printerName));
        }

        public bool IsDefaultProfile(string profileName)
        {
            return Settings.ConversionProfiles.Any(x => x.Guid == DefaultProfileGuid && x.Name == profileName);
        }

        /// <summary>Removes the printer's mapping and its profile, unless that is the default profile.</summary>
        public void DeletePrinterAndProfile(string printerName)
        {
            var profile = Settings.GetProfileByGuid(GetProfileGuid(printerName));
            foreach (var mapping in Settings.ApplicationSettings.PrinterMappings
                         .Where(x => x.PrinterName.Equals(printerName, StringComparison.OrdinalIgnoreCase)).ToList())
                Settings.ApplicationSettings.PrinterMappings.Remove(mapping);

            if (profile != null && profile.Guid != DefaultProfileGuid)
                Settings.ConversionProfiles.Remove(profile);
        }
    }
}
