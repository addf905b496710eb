/*
 * Lets the user choose what happens to files that can't be printed. Each radio button's Checked
 * handler writes a FileMover into the shared config; the custom choice also enables a folder box
 * whose text goes into the config on each edit and is checked against the hot folder path chosen
 * earlier, with Finish enabled only while it passes.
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
    /// <summary>
    /// Last wizard page: what happens to files that can't be printed; the choice is written into
    /// the config as soon as a radio button changes, and Finish ends the wizard.
    /// </summary>
    public partial class Unprintable
    {
        private readonly HotFolderConfig _config;

        public Unprintable(HotFolderConfig config)
        {
            _config = config;
            InitializeComponent();
            // Fires DefaultRadioButton_OnChecked, so the config starts with FileMover.Default; the
            // wizard builds this page anew on each visit, so returning here resets the choice to
            // Default.
            DefaultRadioButton.IsChecked = true;
        }

        private void SetMover(FileMover mover)
        {
            // Options other than Move need no folder, so the folder box is disabled, any message
            // from it is cleared and Finish is enabled.
            CustomPanel.IsEnabled = false;
            _config.UnprintableFileMover = mover;
            OkButton.IsEnabled = true;
            ValidationMessageText.Text = "";
        }

        private void DefaultRadioButton_OnChecked(object sender, RoutedEventArgs e) => SetMover(FileMover.Default);

        private void NothingRadioButton_OnChecked(object sender, RoutedEventArgs e) => SetMover(FileMover.None);

        private void TrashRadioButton_OnChecked(object sender, RoutedEventArgs e) => SetMover(FileMover.Delete);

        private void CustomRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CustomPanel.IsEnabled = true;
            _config.UnprintableFileMover = FileMover.Move;
            // Judges the text already in the box at once, so Finish is disabled when that text,
            // perhaps left from an earlier Custom choice, is not a valid folder.
            TextBoxBase_OnTextChanged(this, null);
            FocusManager.SetFocusedElement(this, UnprintableFolderTextBox);
            Keyboard.Focus(UnprintableFolderTextBox);
        }

        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            _config.UnprintableFilesPath = UnprintableFolderTextBox.Text;
            var errorMessage = new WizardValidator().GetFilePathError(_config.UnprintableFilesPath, _config.HotFolderPath);
            OkButton.IsEnabled = errorMessage.Equals("");
            ValidationMessageText.Text = errorMessage;
        }

        private void FinishButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only the Move option uses a folder.
            if (_config.UnprintableFileMover != FileMover.Move)
                _config.UnprintableFilesPath = "";

            UpdateWizard(WizardEnum.Finish);
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Going back leaves the mover and folder in the config as chosen.
            UpdateWizard(WizardEnum.SourceFiles);
        }

        private void BrowseFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var description = TranslationUtil.Instance.GetTranslation("HotFolder.Views.Wizard.Unprintable", "TextBlock.Text", "Select a location for the files that can't be printed");
            new FolderBrowser().BrowseFolder(UnprintableFolderTextBox, description);
        }

        private void Unprintable_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
