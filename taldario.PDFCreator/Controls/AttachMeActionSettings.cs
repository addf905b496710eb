using System.ComponentModel;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;

namespace taldario.PDFCreator.Controls
{
    /// <summary>
    /// Panel for the upload action, which has nothing to set but its on switch: it shows the
    /// no-settings panel and keeps the switch in the profile.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class AttachMeActionSettings : DummyActionSettings
    {
        public AttachMeActionSettings()
        {
            Name = "AttachMeActionSettings";
            DisplayName = TranslationUtil.GetTranslation("AttachMeActionSettings", "DisplayName", "Upload and share");
            Description = TranslationUtil.GetTranslation("AttachMeActionSettings", "Description", "Uploads the document and gives a link to share it.");
        }

        public override void ApplySettings(ConversionProfile profile)
        {
            IsEnabled = profile.AttachMe.Enabled;
        }

        public override void StoreSettings(ConversionProfile profile)
        {
            profile.AttachMe.Enabled = IsEnabled;
        }
    }
}
