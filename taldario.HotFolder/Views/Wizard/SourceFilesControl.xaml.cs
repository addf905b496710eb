/*
 * Wizard step that chooses what happens to source files after conversion: the default handling,
 * moving them to a custom folder, or deleting them. Each radio button writes its FileMover choice
 * into the shared HotFolderConfig as soon as it is checked. The custom folder text is written into
 * the config on every change and checked against the hot folder path, which enables or disables
 * OK. Next clears that path unless moving was chosen, then goes on to the unprintable-files step.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HotFolder.Settings;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Utils;
using FileMover = taldario.HotFolder.Settings.FileMover;
using TranslationUtil = taldario.HotFolder.Utils.TranslationUtil;

namespace taldario.HotFolder.Views.Wizard
{
    public partial class SourceFilesControl
    {
        private readonly HotFolderConfig _config;

        public SourceFilesControl(HotFolderConfig config)
        {
            _config = config;
            InitializeComponent();

            // Default handling is the starting choice.
            DefaultRadioButton.IsChecked = true;
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The text handler writes the path into the config on every edit, so a path typed
            // before switching to default or delete is still there; clearing it here keeps a path
            // only for the move option.
            if (_config.SourceFileMover != FileMover.Move)
                _config.SourceFilesPath = "";

            UpdateWizard(WizardEnum.Unprintable);
        }

        private void DefaultRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CustomPanel.IsEnabled = false;
            // The mover choice goes into the config immediately, not at Next.
            _config.SourceFileMover = FileMover.Default;
            OkButton.IsEnabled = true;
            ValidationMessageText.Text = "";
        }

        private void CustomRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CustomPanel.IsEnabled = true;
            _config.SourceFileMover = FileMover.Move;
            // Validates whatever is already in the box so OK reflects the move folder right away;
            // the handler ignores its event argument, so null is passed.
            TextBoxBase_OnTextChanged(this, null);
            FocusManager.SetFocusedElement(this, SourceFilesFolderTextBox);
            Keyboard.Focus(SourceFilesFolderTextBox);
        }

        private void TrashRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CustomPanel.IsEnabled = false;
            _config.SourceFileMover = FileMover.Delete;
            // Deleting needs no folder, so OK is enabled and any folder error is cleared.
            OkButton.IsEnabled = true;
            ValidationMessageText.Text = "";
        }

        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The typed path is stored even while invalid; OK stays disabled until the validator
            // returns an empty message.
            _config.SourceFilesPath = SourceFilesFolderTextBox.Text;
            var wizardValidator = new WizardValidator();
            var errorMessage = wizardValidator.GetFilePathError(_config.SourceFilesPath, _config.HotFolderPath);

            OkButton.IsEnabled = errorMessage.Equals("");
            ValidationMessageText.Text = errorMessage;
        }

        private void BrowseFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var browser = new FolderBrowser();
            var description = TranslationUtil.Instance.GetTranslation("HotFolder.Views.Wizard.SourceFilesControl", "TextBlock.Text", "Select a location for the converted source files ");
            browser.BrowseFolder(SourceFilesFolderTextBox, description);
        }

        private void SourceFilesControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }

        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.OutputFiles);
        }
    }
}
