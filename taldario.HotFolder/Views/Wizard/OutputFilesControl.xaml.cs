/*
 * Wizard step that picks where converted files are saved: a default folder inside the hot folder,
 * or a custom folder the user types or browses to. The constructor looks up the PDFCreator
 * conversion profile named in the profile settings and reuses its autosave target directory as a
 * suggested custom folder. Each text change checks the custom path against the hot folder path and
 * turns the OK button on or off. Next writes the chosen directory into the shared ProfileSettings
 * and moves to the source-files step.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HotFolder.Settings;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Utils;
using TranslationUtil = taldario.HotFolder.Utils.TranslationUtil;

namespace taldario.HotFolder.Views.Wizard
{
    public partial class OutputFilesControl
    {
        private readonly HotFolderConfig _config;
        private readonly ProfileSettings _profileSettings;
        private string _outputLocation = "";


        public OutputFilesControl(HotFolderConfig config, ProfileSettings profileSettings)
        {
            _config = config;
            _profileSettings = profileSettings;
            InitializeComponent();

            // Default is the starting choice and stays selected unless the profile below supplies
            // a usable folder.
            DefaultRadioButton.IsChecked = true;

            var pdfCreator = new Utils.PdfCreatorUtil.PdfCreator();
            // Exact, case-sensitive name match; when no profile matches, the text box stays empty
            // and the default choice stays selected.
            var profile = pdfCreator.Settings.ConversionProfiles.FirstOrDefault(x => x.Name.Equals(profileSettings.ProfileName));
            if(profile != null)
            {
                var profileOutputLocation = profile.AutoSave.TargetDirectory;
                OutputFolderTextBox.Text = profileOutputLocation;
                _outputLocation = profileOutputLocation;
                // A whitespace-only target directory still shows in the text box but leaves the
                // default choice selected.
                if (!string.IsNullOrWhiteSpace(profileOutputLocation))
                {
                    CustomRadioButton.IsChecked = true;
                }
            }
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {

            // IsChecked is a nullable bool, so only an explicit true counts as the custom choice.
            if (CustomRadioButton.IsChecked == true)
            {
                _profileSettings.OutputDirectory = OutputFolderTextBox.Text;
            }
            else
            {
                // Path.Combine joins the hot folder path and the default output folder name with a
                // directory separator between them.
                _profileSettings.OutputDirectory = System.IO.Path.Combine(_config.HotFolderPath, DefaultFolderNames.OutputFolderName);
            }
            
            UpdateWizard(WizardEnum.SourceFiles);
        }

        private void DefaultRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            // The default folder needs no validation, so OK is enabled and any earlier custom-path
            // error is cleared.
            CustomPanel.IsEnabled = false;
            OkButton.IsEnabled = true;
            ValidationMessageText.Text = "";
        }

        private void CustomRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CustomPanel.IsEnabled = true;
            // Re-runs validation on the text already in the box, so OK matches the custom path as
            // soon as this option is chosen; the handler never reads its event argument, so null
            // is passed.
            TextBoxBase_OnTextChanged(this, null);
            FocusManager.SetFocusedElement(this, OutputFolderTextBox);
            Keyboard.Focus(OutputFolderTextBox);
        }

        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            _outputLocation = OutputFolderTextBox.Text;
            var wizardValidator = new WizardValidator();
            var errorMessage = wizardValidator.GetOutputPathError(_outputLocation, _config.HotFolderPath);

            // An empty message means the path passed validation; any other text is shown and
            // blocks OK.
            OkButton.IsEnabled = errorMessage.Equals("");
            ValidationMessageText.Text = errorMessage;
        }

        private void BrowseFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var browser = new FolderBrowser();
            var description = TranslationUtil.Instance.GetTranslation("HotFolder.Views.Wizard.OutputFilesControl", "TextBlock.Text", "Select a save location for the files created by PDFCreator");
            browser.BrowseFolder(OutputFolderTextBox, description);
        }

        private void OutputFilesControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }

        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Profile);
        }

    }
}
