/*
 * Asks for the folder the new hot folder watches. Each edit is sent to WizardValidator with the
 * existing hot folder configs; an empty answer enables both Next and the defaults button, and any
 * other answer is shown as the message. The path reaches the shared config only through Next or
 * the defaults button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HotFolder.Settings;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Utils;
using TranslationUtil = taldario.HotFolder.Utils.TranslationUtil;

namespace taldario.HotFolder.Views.Wizard
{
    /// <summary>
    /// Wizard page choosing the watched folder; from here the wizard goes on to the printer or
    /// finishes with the defaults.
    /// </summary>
    public partial class SetPath
    {
        private readonly HotFolderConfig _config;
        private readonly Settings.Settings _settings;

        public SetPath(HotFolderConfig config, Settings.Settings settings)
        {
            _config = config;
            _settings = settings;
            InitializeComponent();
            HotFolderPathTextBox.Text = config.HotFolderPath;
            // Checks the path already in the config, so the buttons start in the right state.
            TextBoxBase_OnTextChanged(this, null);
        }

        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var errorMessage = new WizardValidator().GetHotFolderPathError(HotFolderPathTextBox.Text, _settings.HotFolderConfigs);
            OkButton.IsEnabled = errorMessage.Equals("");
            DefaultsButton.IsEnabled = OkButton.IsEnabled;
            ValidationMessageText.Text = errorMessage;
        }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Both ways on store the typed text; Next then asks for the printer, while defaults
            // lets the wizard fill in printer, profile and output folder itself.
            _config.HotFolderPath = HotFolderPathTextBox.Text;
            UpdateWizard(WizardEnum.Printer);
        }

        private void DefaultsButton_OnClick(object sender, RoutedEventArgs e)
        {
            _config.HotFolderPath = HotFolderPathTextBox.Text;
            UpdateWizard(WizardEnum.FinishWithDefaults);
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Back does not store the typed path: the wizard builds a new page each time, and it
            // shows the path last stored by Next or defaults.
            UpdateWizard(WizardEnum.NameHotFolder);
        }

        private void BrowseFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var description = TranslationUtil.Instance.GetTranslation("HotFolder.Views.Wizard.SetPath", "TextBlock.Text", "Select the folder that is watched by the HotFolder");
            new FolderBrowser().BrowseFolder(HotFolderPathTextBox, description);
        }

        private void SetPath_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
            FocusManager.SetFocusedElement(this, HotFolderPathTextBox);
            Keyboard.Focus(HotFolderPathTextBox);
        }
    }
}
