/*
 * Wizard step that sets the printer the hot folder will use: either a new printer name or an
 * existing PDFCreator printer. The list of PDFCreator printers comes from the Windows spooler in
 * the constructor, and the first one is preselected. New-printer mode is switched on when the
 * control loads, and each name change is checked for emptiness and for clashes with installed
 * printers, which enables or disables OK. Picking an existing printer instead shows which
 * conversion profile it uses. Next stores the chosen name in the shared HotFolderConfig and moves
 * on to the profile step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using TranslationUtil = taldario.HotFolder.Utils.TranslationUtil;

namespace taldario.HotFolder.Views.Wizard
{
    public partial class PrinterControl
    {
        private readonly HotFolderConfig _hotFolderConfig;
        private readonly PdfCreator _pdfCreator;
        private readonly PrinterHelper _printerHelper;

        public PrinterControl(HotFolderConfig hotFolderConfig, PdfCreator pdfCreator, PrinterHelper printerHelper)
        {
            _hotFolderConfig = hotFolderConfig;
            _pdfCreator = pdfCreator;
            _printerHelper = printerHelper;
            // The printer list is filled before InitializeComponent, so it is in place when the
            // combo box is created and its first entry selected.
            PdfCreatorPrinters = GetPdfCreatorPrinters();
            InitializeComponent();
            PrinterComboBox.SelectedValue = PdfCreatorPrinters.First();
            // Validates the still-empty name box, so OK starts disabled with the can't-be-empty
            // message.
            TextBoxBase_OnTextChanged(this, null);
        }

        public IList<string> PdfCreatorPrinters { get; set; }

        private IList<string> GetPdfCreatorPrinters()
        {
            var spooler = new WindowsSpooler();
            return spooler.GetPdfCreatorPrinters();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The new name is stored as typed; validation trims it only for the existence check.
            if (NewRadioButton.IsChecked == true)
                _hotFolderConfig.Printer = NewPrinterNameTextBox.Text;
            else
                _hotFolderConfig.Printer = PrinterComboBox.SelectedItem.ToString();

            UpdateWizard(WizardEnum.Profile);
        }

        /// <summary>
        /// MessageText is shared by both modes, so this handler and the combo box handler overwrite
        /// each other's messages.
        /// </summary>
        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var printerName = NewPrinterNameTextBox.Text;
            if (IsValidPrinterName(printerName) == false)
            {
                OkButton.IsEnabled = false;
                return;
            }

            OkButton.IsEnabled = true;
        }

        /// <summary>
        /// Returns false and writes the reason to MessageText on failure, and clears MessageText on
        /// success. For example, "  Office  " is trimmed to "Office" and rejected if a printer
        /// named Office is installed.
        /// </summary>
        private bool IsValidPrinterName(string printerName)
        {
            if (string.IsNullOrWhiteSpace(printerName))
            {
                MessageText.Text = TranslationUtil.Instance.GetTranslation("WizardNameHotFolder", "CantBeEmpty",
                    "The name can't be empty.");
                return false;
            }

            printerName = printerName.Trim();

            if (_printerHelper.PrinterExists(printerName))
            {
                MessageText.Text = TranslationUtil.Instance.GetTranslation("WizardPrinter", "NameExists",
                    "A printer with that name exists already.");
                return false;
            }

            MessageText.Text = "";

            return true;
        }

        private void ExistingRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            NewPrinterNameTextBox.IsEnabled = false;
            PrinterComboBox.IsEnabled = true;
            // An existing printer needs no name check, so OK is enabled outright; the selection
            // handler then swaps in the profile message.
            OkButton.IsEnabled = true;
            PrinterComboBox_OnSelectionChanged(this, null);
        }

        private void NewRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            NewPrinterNameTextBox.IsEnabled = true;
            PrinterComboBox.IsEnabled = false;
            // Re-checks the name already typed, since OK may have been enabled by the
            // existing-printer mode.
            TextBoxBase_OnTextChanged(this, null);
            FocusManager.SetFocusedElement(this, NewPrinterNameTextBox);
            Keyboard.Focus(NewPrinterNameTextBox);
            NewPrinterNameTextBox.Focus();
        }

        private void PrinterComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing is shown while no printer is selected, and the previous message stays.
            if (PrinterComboBox.SelectedItem == null)
                return;

            var printerName = PrinterComboBox.SelectedItem.ToString();
            // A null GUID means the printer has no profile assigned, so no profile name can be
            // looked up.
            var guid = _pdfCreator.GetProfileGuid(printerName);

            if (guid == null)
            {
                MessageText.Text =
                    TranslationUtil.Instance.GetTranslation("WizardPrinter", "NoProfile", "No profile assigned to this printer");
                return;
            }

            var profileName = _pdfCreator.GetProfileNameForGuid(guid);

            var translation = TranslationUtil.Instance.GetTranslation("WizardPrinter", "AssignedProfile",
                "Assigned profile:");

            // For example, a printer mapped to a profile named Default shows "Assigned profile:
            // Default".
            MessageText.Text = translation + " " + profileName;
        }

        private void PrinterControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
            // Checked after translation on every load, so the step always opens in new-printer
            // mode.
            NewRadioButton.IsChecked = true;
        }

        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.SetPath);
        }
    }
}
