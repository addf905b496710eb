/*
 * Asks for the new hot folder's name and writes it into the HotFolderConfig the wizard shares
 * among its pages, but only when Next is clicked; each edit is checked and Next stays disabled
 * until the name passes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HotFolder.Settings;
using TranslationUtil = taldario.HotFolder.Utils.TranslationUtil;

namespace taldario.HotFolder.Views.Wizard
{
    /// <summary>
    /// First wizard page: the name of the new hot folder, not empty and not one of the names in
    /// the list.
    /// </summary>
    public partial class NameHotFolder
    {
        private readonly HotFolderConfig _config;
        private readonly Settings.Settings _settings;

        public NameHotFolder(HotFolderConfig config, Settings.Settings settings)
        {
            _config = config;
            _settings = settings;
            InitializeComponent();
            NameTextBox.Text = config.Name;
            // Runs the check once with the name already in the config, so a name kept from an
            // earlier visit is judged and Next is set before any typing.
            TextBoxBase_OnTextChanged(this, null);
        }

        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var name = NameTextBox.Text;
            MessageText.Text = "";
            // Whitespace-only names count as empty; the duplicate test uses exact, case-sensitive
            // equality, so "Docs" passes when "docs" exists.
            if (string.IsNullOrWhiteSpace(name))
                MessageText.Text = TranslationUtil.Instance.GetTranslation("WizardNameHotFolder", "CantBeEmpty", "The name can't be empty.");
            else if (_settings.HotFolderConfigs.Any(x => x.Name.Equals(name)))
                MessageText.Text = TranslationUtil.Instance.GetTranslation("WizardNameHotFolder", "NameExists", "A HotFolder with that name exists already.");

            // An empty message is the only sign of a valid name.
            OkButton.IsEnabled = MessageText.Text.Equals("");
        }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            _config.Name = NameTextBox.Text;
            UpdateWizard(WizardEnum.SetPath);
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void NameHotFolder_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
            FocusManager.SetFocusedElement(this, NameTextBox);
            Keyboard.Focus(NameTextBox);
        }
    }
}
