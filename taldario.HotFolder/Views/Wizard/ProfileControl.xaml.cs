/*
 * Wizard step where the user either picks an existing conversion profile or names a new one. The
 * profile list leaves out the default profile, and on load the printer's current profile is
 * preselected when it is listed; otherwise creating a new one is proposed. The radio buttons
 * switch which input is enabled, and the new-name box is checked on every change so OK is enabled
 * only for a non-blank name that no listed profile has. Next writes the chosen name into the
 * ProfileSettings passed in and moves to OutputFiles; Back goes to Printer and Cancel to Cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;

namespace taldario.HotFolder.Views.Wizard
{
    public partial class ProfileControl : WizardControl
    {
        /// <summary>
        /// Passed in by the caller; this control writes only ProfileName into it.
        /// </summary>
        private readonly ProfileSettings _profileSettings;
        /// <summary>
        /// Only its Printer is read, to find the profile to preselect.
        /// </summary>
        private readonly global::HotFolder.Settings.HotFolderConfig _hotFolderConfig;
        /// <summary>
        /// One instance serves both the profile list and the printer-to-profile lookup on load.
        /// </summary>
        private readonly PdfCreator _pdfCreator;

        public ProfileControl(global::HotFolder.Settings.HotFolderConfig hotFolderConfig, ProfileSettings profileSettings)
        {
            _hotFolderConfig = hotFolderConfig;
            _profileSettings = profileSettings;
            _pdfCreator = new PdfCreator();

            // Profiles with DefaultProfileGuid are left out, so they can be neither chosen nor
            // used as a name clash. The list is set before InitializeComponent so the combo box
            // binding sees it.
            PdfCreatorProfiles = _pdfCreator.Settings.ConversionProfiles.Where(x => x.Guid != PdfCreator.DefaultProfileGuid).Select(x => x.Name);
            InitializeComponent();
        }

        /// <summary>
        /// Holds a deferred LINQ query, so each Any, Contains or FirstOrDefault runs the filter
        /// over the current settings again.
        /// </summary>
        public IEnumerable<string> PdfCreatorProfiles { get; set; }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only an explicit true takes the text box; false or
            // null falls back to the combo box text.
            _profileSettings.ProfileName = NewRadioButton.IsChecked == true ? NewProfileNameTextBox.Text : ProfileComboBox.Text;
            UpdateWizard(WizardEnum.OutputFiles);
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Cancel);
        }

        private void ExistingRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            NewProfileNameTextBox.IsEnabled = false;
            ProfileComboBox.IsEnabled = true;
            OkButton.IsEnabled = true;
            // An existing profile needs no name check, so any earlier message is cleared and OK is
            // enabled.
            MessageText.Text = "";
        }

        private void NewRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            NewProfileNameTextBox.IsEnabled = true;
            // Runs the name check on the current text so OK and the message fit the new-name mode
            // at once; the handler does not use its arguments, so null is fine.
            TextBoxBase_OnTextChanged(this, null);
            ProfileComboBox.IsEnabled = false;
            // Sets logical focus in the focus scope as well as keyboard focus, so typing goes
            // straight into the name box.
            FocusManager.SetFocusedElement(this, NewProfileNameTextBox);
            Keyboard.Focus(NewProfileNameTextBox);
        }

        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            OkButton.IsEnabled = IsInputValid(NewProfileNameTextBox.Text);
        }

        private bool IsInputValid(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                MessageText.Text = TranslationUtil.Instance.GetTranslation("WizardNameHotFolder", "CantBeEmpty", "The name can't be empty.");
                return false;
            }

            // Trimming comes after the blank check, so "   " is already rejected above.
            input = input.Trim();

            // String.Equals is ordinal and case-sensitive: " Scan " clashes with "Scan" after
            // trimming, but "scan" does not.
            if (PdfCreatorProfiles.Any(x => x.Equals(input)))
            {
                MessageText.Text = TranslationUtil.Instance.GetTranslation("WizardProfile", "ProfileExists", "A profile with that name exists already.");
                return false;
            }

            MessageText.Text = "";
            return true;
        }

        private void ProfileControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
            // A printer whose profile is listed preselects that profile; otherwise (no profile, or
            // the default profile, which is not listed) the first listed profile is selected and
            // creating a new one is proposed.
            var profileGuid = _pdfCreator.GetProfileGuid(_hotFolderConfig.Printer);
            var profileName = _pdfCreator.GetProfileNameForGuid(profileGuid);

            if (PdfCreatorProfiles.Contains(profileName))
            {
                ProfileComboBox.SelectedValue = profileName;
                ExistingRadioButton.IsChecked = true;
            }
            else
            {
                // FirstOrDefault gives null when only the default profile exists, so the combo box
                // then has no selection.
                ProfileComboBox.SelectedValue = PdfCreatorProfiles.FirstOrDefault();
                NewRadioButton.IsChecked = true;
            }
        }

        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateWizard(WizardEnum.Printer);
        }
    }
}
