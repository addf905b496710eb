/*
 * Edits the print step of a conversion profile: ApplySettings copies profile.Printing into the
 * controls and StoreSettings writes the controls back, so a caller loads with the first and saves
 * with the second. The printer selection method and the duplex mode both travel as combo box
 * indexes, so the item order set in the designer must match the SelectPrinter values and the
 * duplex cases below. Event handlers enable the printer list and duplex option only when the
 * related choice allows them.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Helper;

namespace taldario.PDFCreator.Controls
{
    [ToolboxItem(false)]
    public sealed partial class PrintActionSettings : ActionControl
    {
        public PrintActionSettings()
        {
            InitializeComponent();
            DisplayName = TranslationUtil.GetTranslation("PrintActionSettings", "DisplayName", "Print document");
            Description = TranslationUtil.GetTranslation("PrintActionSettings", "Description", "Prints the document after saving.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplySettings(ConversionProfile profile)
        {
            IsEnabled = profile.Printing.Enabled;

            // Setting the index raises SelectedIndexChanged, so OnPrinterSelectionChanged also
            // updates whether the printer list is enabled here.
            _comboBoxPrinterSelection.SelectedIndex = (int) profile.Printing.SelectPrinter;

            _comboBoxPrinters.Items.Clear();

            // The list is rebuilt from the installed printers on each call; the Clear above keeps
            // repeated calls from adding duplicates.
            foreach (string printer in PrinterSettings.InstalledPrinters)
                _comboBoxPrinters.Items.Add(printer);

            // A stored printer that is not installed falls back to the system default printer
            // name; if that is also missing, IndexOf gives -1 and no item is selected.
            if (!_comboBoxPrinters.Items.Contains(profile.Printing.PrinterName))
            {
                _comboBoxPrinters.SelectedIndex = _comboBoxPrinters.Items.IndexOf(new PrinterSettings().PrinterName);
            }
            else
            {
                _comboBoxPrinters.SelectedIndex = _comboBoxPrinters.Items.IndexOf(profile.Printing.PrinterName);
            }

            switch (profile.Printing.Duplex)
            {
                // Index 0 (Short Edged) maps to DuplexEnabled and index 1 (Long Edged) to
                // DuplexEnabledWithTumbling, in both directions.
                case DuplexPrint.DuplexEnabled:
                    _checkBoxDuplex.Checked = true;
                    _comboBoxDuplexSetting.Enabled = true;
                    _comboBoxDuplexSetting.SelectedIndex = 0;
                    break;

                case DuplexPrint.DuplexEnabledWithTumbling:
                    _checkBoxDuplex.Checked = true;
                    _comboBoxDuplexSetting.Enabled = true;
                    _comboBoxDuplexSetting.SelectedIndex = 1;
                    break;

                default:
                    _checkBoxDuplex.Checked = false;
                    _comboBoxDuplexSetting.Enabled = false;
                    // Index 0 is still chosen so that ticking the box again shows a value.
                    _comboBoxDuplexSetting.SelectedIndex = 0;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StoreSettings(ConversionProfile profile)
        {
            if (_checkBoxDuplex.Checked)
            {
                // With no duplex item selected (index -1), the profile's Duplex value stays as it
                // was.
                if (_comboBoxDuplexSetting.SelectedIndex == 0)
                    profile.Printing.Duplex = DuplexPrint.DuplexEnabled;
                else if (_comboBoxDuplexSetting.SelectedIndex == 1)
                    profile.Printing.Duplex = DuplexPrint.DuplexEnabledWithTumbling;
                //No else, if
            }
            else
            {
                profile.Printing.Duplex = DuplexPrint.Disabled;
            }
            //Save printer selection method
            profile.Printing.SelectPrinter = (SelectPrinter) _comboBoxPrinterSelection.SelectedIndex;
            //Save selected printer
            profile.Printing.PrinterName = _comboBoxPrinters.Text;
            profile.Printing.Enabled = IsEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEnabledChanged(object sender, System.EventArgs e)
        {
            // Wired to Load in the designer, so the control is passed to the translator once it
            // loads.
            TranslationUtil.TranslatorInstance.Translate(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDuplexChanged(object sender, System.EventArgs e)
        {
            _comboBoxDuplexSetting.Enabled = _checkBoxDuplex.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrinterSelectionChanged(object sender, System.EventArgs e)
        {
            // Compares the selected index with the enum value as an int, relying on the item order
            // matching SelectPrinter.
            _comboBoxPrinters.Enabled = (int) SelectPrinter.SelectedPrinter == _comboBoxPrinterSelection.SelectedIndex;
        }
    }
}
