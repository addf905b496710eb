using System.IO;
using System.Windows;
using HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;

namespace taldario.HotFolder.Views.Wizard
{
    /// <summary>
    /// The new hot folder wizard: shows one page at a time and moves on as each page says. On
    /// finish the printer is added when it is new, the profile and the printer's mapping are
    /// written to PDFCreator's settings, and ShowDialog returns true with the new HotFolderConfig.
    /// </summary>
    public partial class Wizzard
    {
        private readonly Settings.Settings _settings;
        private readonly PdfCreator _pdfCreator = new PdfCreator();
        private readonly PrinterHelper _printerHelper;
        private readonly ProfileSettings _profileSettings = new ProfileSettings();

        public Wizzard(Settings.Settings settings)
        {
            _settings = settings;
            _printerHelper = new PrinterHelper(_pdfCreator.PrinterHelperPath);
            InitializeComponent();
            UpdateWizard(WizardEnum.NameHotFolder);
        }

        public HotFolderConfig HotFolderConfig { get; } = new HotFolderConfig();

        private void UpdateWizard(WizardEnum step)
        {
            switch (step)
            {
                case WizardEnum.NameHotFolder:
                    Show(new NameHotFolder(HotFolderConfig, _settings));
                    break;
                case WizardEnum.SetPath:
                    Show(new SetPath(HotFolderConfig, _settings));
                    break;
                case WizardEnum.Printer:
                    Show(new PrinterControl(HotFolderConfig, _pdfCreator, _printerHelper));
                    break;
                case WizardEnum.Profile:
                    Show(new ProfileControl(HotFolderConfig, _profileSettings));
                    break;
                case WizardEnum.OutputFiles:
                    Show(new OutputFilesControl(HotFolderConfig, _profileSettings));
                    break;
                case WizardEnum.SourceFiles:
                    Show(new SourceFilesControl(HotFolderConfig));
                    break;
                case WizardEnum.Unprintable:
                    Show(new Unprintable(HotFolderConfig));
                    break;
                case WizardEnum.FinishWithDefaults:
                    SetDefaults();
                    Finish();
                    break;
                case WizardEnum.Finish:
                    Finish();
                    break;
                case WizardEnum.Cancel:
                    DialogResult = false;
                    break;
            }
        }

        private void Show(WizardControl page)
        {
            page.WizardUpdated += UpdateWizard;
            PageContent.Content = page;
        }

        /// <summary>
        /// Printer and profile are both named after the hot folder; PDFs go to its Output folder,
        /// and source and unprintable files to its default subfolders.
        /// </summary>
        private void SetDefaults()
        {
            HotFolderConfig.Printer = HotFolderConfig.Name;
            _profileSettings.ProfileName = HotFolderConfig.Name;
            _profileSettings.OutputDirectory = Path.Combine(HotFolderConfig.HotFolderPath, DefaultFolderNames.OutputFolderName);
        }

        private void Finish()
        {
            if (!_printerHelper.PrinterExists(HotFolderConfig.Printer) && !_printerHelper.AddPrinter(HotFolderConfig.Printer))
            {
                new MessageDialog(TranslationUtil.Instance.GetFormattedTranslation("Wizard", "AddPrinterFailed",
                    "The printer '{0}' could not be added.", HotFolderConfig.Printer), false).ShowDialog();
                return;
            }

            _profileSettings.Store(_pdfCreator, HotFolderConfig.Printer);
            DialogResult = true;
        }

        private void Wizzard_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
