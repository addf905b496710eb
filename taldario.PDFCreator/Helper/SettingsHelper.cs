using System.Linq;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Helper
{
    /// <summary>The shared settings the dialogs work on, loaded from the shared file when first used.</summary>
    public static class SettingsHelper
    {
        public const string DefaultProfileGuid = PdfCreatorSettings.DefaultProfileGuid;

        private static PdfCreatorSettings _settings;

        public static PdfCreatorSettings Settings
        {
            get { return _settings ?? (_settings = PdfCreatorSettings.Load()); }
            set { _settings = value; }
        }

        public static PdfCreatorSettings GetSettingsCopy()
        {
            return Settings.Copy();
        }

        /// <summary>Settings are valid when they hold at least one conversion profile.</summary>
        public static bool CheckValidSettings(PdfCreatorSettings settings)
        {
            return settings.ConversionProfiles.Count > 0;
        }

        /// <summary>Adds the default profile when it is missing, since printers fall back to it.</summary>
        public static void RepairSettings(PdfCreatorSettings settings)
        {
            if (settings.GetProfileByGuid(DefaultProfileGuid) != null)
                return;
            var profile = new ConversionProfile();
            profile.Guid = DefaultProfileGuid;
            TranslationUtil.TranslateProfileList(new[] { profile });
            profile.Properties.IsDefault = true;
            profile.Properties.Deletable = false;
            settings.ConversionProfiles.Insert(0, profile);
        }
    }
}
