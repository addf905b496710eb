/*
 * Placeholder action panel that only shows a no-settings label, and whose overrides leave the
 * profile unchanged when loading and storing.
 */
using taldario.PDFCreator.Conversion.Settings;
using System.ComponentModel;

namespace taldario.PDFCreator.Controls
{
    [ToolboxItem(false)]
    public partial class DummyActionSettings : ActionControl
    {
        public DummyActionSettings()
        {
            InitializeComponent();
        }

        public override void ApplySettings(ConversionProfile profile)
        {
        }

        public override void StoreSettings(ConversionProfile profile)
        {
        }
    }
}
