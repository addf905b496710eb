/*
 * Lets the user choose the printer of a hot folder configuration and shows the profile assigned to
 * it, along with any warning about its autosave setup. The printer list comes from the spooler.
 * Each printer change calls CheckProfile, which asks the PDF creator for the profile name and the
 * warning message. When a configuration is assigned, the handler refreshes the printer list,
 * reloads the PDF creator settings and then reassigns the configuration's printer so CheckProfile
 * runs again on fresh settings.
 */
using System;
using System.Linq;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;

namespace taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls
{
    public class PrinterUserControlViewModel : HotFolderConfigViewModel
    {
        private string[] _pdfCreatorPrinters;
        private bool _selectedPrinterHasValidAutosave;
        private string _selectedPrinterWarningMessage;
        private readonly IWindowsSpooler _spooler;
        private readonly ITranslationUtil _translationUtil;

        public IPdfCreator PdfCreator { get; }

        public PrinterUserControlViewModel(IPdfCreator pdfCreator, ITranslationUtil translationUtil, IWindowsSpooler spooler)
        {
            PdfCreator = pdfCreator;
            _translationUtil = translationUtil;
            _spooler = spooler;
            // The printer list is filled once at construction and again on each configuration
            // change through RefreshPrinterList.
            PdfCreatorPrinters = spooler.GetPdfCreatorPrinters().ToArray();
            ConfigChanged += ConfigChangedHandler;
        }

        public PrinterUserControlViewModel() : this(new PdfCreator(), TranslationUtil.Instance, new WindowsSpooler())
        {
        }

        public string[] PdfCreatorPrinters
        {
            get { return _pdfCreatorPrinters; }
            set
            {
                _pdfCreatorPrinters = value;
                RaisePropertyChanged("PdfCreatorPrinters");
            }
        }

        public bool SelectedPrinterHasValidAutosave
        {
            get
            {
                return _selectedPrinterHasValidAutosave;
            }

            set
            {
                _selectedPrinterHasValidAutosave = value;
                RaisePropertyChanged(nameof(SelectedPrinterHasValidAutosave));
            }
        }

        public string SelectedPrinterWarningMessage
        {
            get { return _selectedPrinterWarningMessage; }
            set
            {
                _selectedPrinterWarningMessage = value;
                RaisePropertyChanged("SelectedPrinterWarningMessage");
            }
        }

        public string Printer
        {
            get { return HotFolderConfig?.Printer; }
            // The setter writes into the assigned configuration, so it needs a non-null
            // HotFolderConfig.
            set
            {
                HotFolderConfig.Printer = value;
                RaisePropertyChanged("Printer");
                CheckProfile();
            }
        }

        private void ConfigChangedHandler(object sender, EventArgs eventArgs)
        {
            // RefreshPrinterList already calls CheckProfile, but that happens before the settings
            // reload on the next line.
            RefreshPrinterList();
            RefreshPdfCreatorSettings();
            // Assigning the same value again is not a no-op. It runs the setter, and so
            // CheckProfile, after the settings reload.
            Printer = HotFolderConfig.Printer;
            RaisePropertyChanged("Printer");
        }

        private void RefreshPdfCreatorSettings() => PdfCreator.ReloadSettings();

        /// <summary>
        /// The autosave flag is reset to false first and set to true only when the warning message
        /// is exactly empty. Any warning text therefore marks the printer as lacking a valid
        /// autosave.
        /// </summary>
        private void CheckProfile()
        {
            var profile = PdfCreator.GetProfilenameForPrinter(Printer);
            // The profile name is placed into the translated text with {0} as the placeholder.
            ProfileText = _translationUtil.GetFormattedTranslation("PdfCreator", "AssignedProfile", "Profile assigned to printer: {0}", profile);
            RaisePropertyChanged(nameof(ProfileText));
            
            SelectedPrinterHasValidAutosave = false;
            SelectedPrinterWarningMessage = PdfCreator.GetPrinterWarningMessage(Printer, _translationUtil);
            if (SelectedPrinterWarningMessage.Equals(""))
                SelectedPrinterHasValidAutosave = true;
        }

        public string ProfileText { get; set; }

        public void RefreshPrinterList()
        {
            PdfCreatorPrinters = _spooler.GetPdfCreatorPrinters().ToArray();
            CheckProfile();
        }
    }
}
