/*
 * Button and combo-box handlers for the profile settings form, working on two settings objects:
 * Settings, which holds the edits, and originalSettings, which holds the profiles as they were.
 * Save-as-default, OK and Cancel set closingHandled, then either close the form or set
 * cancelClosing and return, and each decides which settings object ends up in Settings.
 * UpdateProfile copies the form's values into a profile and runs before any check, comparison or
 * profile switch, so unsaved edits are included. A new name goes from QueryProfileName to
 * ValidateProfileName, which loops through AskProfileNameAgain until it gets a usable name or the
 * user cancels.
 */
using System;
using System.Linq;
using taldario.PDFCreator.Core;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.ViewModels;
using taldario.PDFCreator.Views;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm
    {
        private void BtnSaveDefault_Click(object sender, EventArgs e)
        {
            // closingHandled is set before any check, so it is true whether this handler closes
            // the form or cancels.
            closingHandled = true;

            // Saving as default starts from originalSettings and drops every other edit in
            // Settings, so the user must confirm first when other profiles differ.
            if (OtherProfilesChanged() && !ConfirmOtherProfileChanges())
            {
                // cancelClosing is set on every path that returns without closing. Each of the other
                // handlers does the same.
                cancelClosing = true;
                return;
            }

            UpdateProfile(currentProfile);
            // Only the edited profile is checked here, because it is the only one whose values are
            // carried into the saved settings.
            var result = ProfileChecker.ProfileCheck(currentProfile);

            if (!result.Success && !ProfileProblemsWindow.ShowAndAskToContinue(result))
            {
                cancelClosing = true;
                return;
            }

            // Only the profile matched by MatchesCurrentProfile is looked up here. If it is unchanged, the
            // stored instance is kept and no default profile is created or rewritten.
            var storedProfile = originalSettings.ConversionProfiles.FirstOrDefault(MatchesCurrentProfile);
            if (storedProfile != null && storedProfile.Equals(currentProfile))
            {
                currentProfile = storedProfile;
                Settings = originalSettings;
                Settings.ApplicationSettings.LastUsedProfileGuid = storedProfile.Guid;
                Close();
                return;
            }

            // The first profile flagged IsDefault is reused. If none exists, a new profile is
            // appended to originalSettings and then set up as the default.
            var defaultProfile = originalSettings.ConversionProfiles.FirstOrDefault(t => t.Properties.IsDefault);
            if (defaultProfile == null)
            {
                defaultProfile = new ConversionProfile();
                originalSettings.ConversionProfiles.Add(defaultProfile);
            }

            // The fixed Guid string is also the key used for the translated name, and the
            // non-deletable, visible flags are forced on the default whatever state it had.
            defaultProfile.Guid = "DefaultGuid";
            defaultProfile.Name = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileNames", "DefaultGuid", "<Default Profile>");
            defaultProfile.Properties.IsDefault = true;
            defaultProfile.Properties.Deletable = false;
            defaultProfile.Properties.Renamable = true;
            defaultProfile.Properties.Editable = true;
            defaultProfile.Properties.Hidden = false;
            // The form's current values are written into the default profile. The edited profile
            // itself is left in the state it had in originalSettings.
            UpdateProfile(defaultProfile);
            currentProfile = defaultProfile;
            Settings = originalSettings;
            Settings.ApplicationSettings.LastUsedProfileGuid = defaultProfile.Guid;
            Close();
        }

        private bool OtherProfilesChanged()
        {
            // A different profile count counts as a change at once, because the index-by-index
            // comparison below needs both lists to have the same length.
            var profileCount = Settings.ConversionProfiles.Count;
            if (!profileCount.Equals(originalSettings.ConversionProfiles.Count))
                return true;

            for (var i = 0; i < Settings.ConversionProfiles.Count; i++)
            {
                // The profile being edited is skipped, since its changes are the ones being saved.
                // The others are compared by list position, so a reordered list also counts as
                // changed.
                if (Settings.ConversionProfiles[i].Guid == currentProfile.Guid)
                    continue;

                if (!Settings.ConversionProfiles[i].Equals(originalSettings.ConversionProfiles[i]))
                    return true;
            }

            return false;
        }

        private bool ConfirmOtherProfileChanges()
        {
            var message = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "OtherProfilesChanged",
                "Other profiles have been changed. These changes will be lost. Do you want to continue?");
            var caption = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "OtherProfilesChangedTitle",
                "Profiles changed");

            // Only OK confirms. Cancel or closing the message window returns false.
            return MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.OKCancel, MessageWindowIcon.Warning) == MessageWindowResponse.OK;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            closingHandled = true;
            UpdateProfile(currentProfile);

            // Unlike save-as-default, OK checks every profile in Settings, because all edits are
            // kept.
            var result = ProfileChecker.ProfileCheckDict(Settings.ConversionProfiles, true);

            if (!result.Success && !ProfileProblemsWindow.ShowAndAskToContinue(result))
            {
                cancelClosing = true;
                return;
            }

            // The form closes with the current profile recorded as last used, and Settings keeps
            // all edited profiles.
            Settings.ApplicationSettings.LastUsedProfileGuid = currentProfile.Guid;

            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            closingHandled = true;

            if (!QueryDiscardChanges())
            {
                cancelClosing = true;
                return;
            }

            // Discarding replaces Settings with originalSettings, which holds the profiles as they were
            // before editing.
            Settings = originalSettings;

            Close();
        }

        private bool QueryDiscardChanges()
        {
            // The current form values are written into the profile first, so ProfilesChanged also sees
            // edits that have not yet been stored.
            UpdateProfile(currentProfile);

            // With no changes, the form may close without asking.
            if (!ProfilesChanged())
                return true;

            return AskDiscardChanges();
        }

        /// <summary>The WPF question; kept apart so an unchanged form closes without WPF.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AskDiscardChanges()
        {
            var caption = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "DiscardChangesTitle",
                "Discard changes");
            var message = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "DiscardChanges",
                "Do you really want to discard all changes?");

            return MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.YesNo, MessageWindowIcon.Question) == MessageWindowResponse.Yes;
        }

        private string QueryProfileName(string question, string oldName)
        {
            var inputBox = new InputBoxWindow();
            inputBox.QuestionText = question;

            // A null oldName means a new profile is being created, so a translated default name is
            // offered instead of an existing one.
            if (oldName != null)
                inputBox.InputText = oldName;
            else
                inputBox.InputText = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "NewProfileName", "New Profile");

            inputBox.Title = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "ProfileNameTitle", "Profile name");

            var dialogResult = inputBox.ShowDialog();
            // Cancelling or closing the box (false or null) returns null, and callers take null as
            // "do nothing".
            if (dialogResult != true)
                return null;

            // Input is trimmed before validation, so "  Report  " is checked and stored as
            // "Report".
            return ValidateProfileName(inputBox.InputText.Trim(), oldName);
        }

        private string ValidateProfileName(string name, string oldName)
        {
            // Entering the unchanged old name returns null, the same as a cancel, so no rename
            // happens. For example, oldName "A" and input " A " trims to "A" and returns null.
            if (oldName != null && name == oldName)
                return null;

            // A name is accepted only if it is not empty and GetProfileByName finds no profile
            // with it. Otherwise the user is asked again.
            if (Settings.GetProfileByName(name) == null && name.Length > 0)
                return name;

            return AskProfileNameAgain(name, oldName);
        }

        /// <summary>The WPF input box asks for another name; kept apart so the checks above run without WPF.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string AskProfileNameAgain(string name, string oldName)
        {
            var inputBox = new InputBoxWindow();
            inputBox.QuestionText = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "ProfileNameInvalid",
                "This name is empty or already in use. Please enter another name:");
            // The rejected name is shown again so the user can edit it instead of retyping it.
            inputBox.InputText = name;
            inputBox.Title = TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "ProfileNameInvalidTitle",
                "Invalid profile name");

            var dialogResult = inputBox.ShowDialog();
            if (dialogResult != true)
                return null;

            // This calls back into ValidateProfileName, so the two methods repeat until a valid
            // name is entered or the box is cancelled. The recursion grows by one level for each
            // rejected attempt.
            return ValidateProfileName(inputBox.InputText.Trim(), oldName);
        }

        private void CmbProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, so the form is left unchanged.
            if (profileComboBox.SelectedIndex < 0)
                return;

            // The outgoing profile gets the form's values before the new one is loaded, so
            // switching profiles does not lose edits.
            if (currentProfile != null)
                UpdateProfile(currentProfile);

            // The combo-box index is used directly as an index into Settings.ConversionProfiles,
            // so the combo items must stay in the list's order.
            FillForm(Settings.ConversionProfiles[profileComboBox.SelectedIndex]);
        }

        private void BtnAddProfile_Click(object sender, EventArgs e)
        {
            var name = QueryProfileName(TranslationHelper.Instance.TranslatorInstance.GetTranslation("ProfileSettingsForm", "EnterProfileName",
                "Please enter a name for the new profile:"), null);

            if (name == null)
                return;

            // The new profile starts from currentProfile.Copy(), and then the form's current
            // values are written into it, so it matches what the user sees.
            var newProfile = currentProfile.Copy();
            UpdateProfile(newProfile);
            // A fresh Guid and reset flags make the new profile an ordinary, deletable,
            // non-default profile, even when it is copied from the default profile.
            newProfile.Guid = Guid.NewGuid().ToString();
            newProfile.Name = name;
            newProfile.Properties.Hidden = false;
            newProfile.Properties.Renamable = true;
            newProfile.Properties.Editable = true;
            newProfile.Properties.IsDefault = false;
            newProfile.Properties.Deletable = true;

            Settings.ConversionProfiles.Add(newProfile);
            // Sorting can move profiles to new indices. currentProfile is therefore set after sorting,
            // and FillProfileComboBox is called to refresh the form.
            Settings.SortConversionProfiles();
            currentProfile = newProfile;

            FillProfileComboBox();
        }
    }
}
