/*
 * Event handlers for the profile settings form: translating and arranging controls on load,
 * editing the encryption and signature passwords through modal dialogs, and mapping F1 to a help
 * topic for the current tab and sub-tab. The password handlers write to the form's userPassword,
 * ownerPassword and signaturePassword fields, which only change when a dialog returns a store or
 * remove result. ProfilesChanged compares Settings with originalSettings profile by profile.
 * Closing by the user is routed through BtnCancel_Click, and the flags closingHandled and
 * cancelClosing decide whether the close goes ahead.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using taldario.Controls.TabControl;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.ViewModels;
using taldario.PDFCreator.Views;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProfileSettingsForm_Load(object sender, EventArgs e)
        {
            // Layout is suspended while every control's text and each enum combo box is
            // translated, so the form lays out once at ResumeLayout instead of after each change.
            SuspendLayout();
            TranslationHelper.Instance.TranslatorInstance.Translate(this);

            TranslationUtil.TranslateComboBox<BackgroundRepeat>(backgroundRepeatComboBox);
            TranslationUtil.TranslateComboBox<TiffColor>(tiffColorComboBox);
            TranslationUtil.TranslateComboBox<JpegColor>(jpegColorComboBox);
            TranslationUtil.TranslateComboBox<PngColor>(pngColorComboBox);
            TranslationUtil.TranslateComboBox<DocumentView>(documentViewComboBox);
            TranslationUtil.TranslateComboBox<PageView>(pageViewComboBox);
            TranslationUtil.TranslateComboBox<ColorModel>(colorModelComboBox);
            TranslationUtil.TranslateComboBox<AutoRotate>(autoRotateComboBox);
            TranslationUtil.TranslateComboBox<CompressionMonochrome>(monochromeCompressionComboBox);
            TranslationUtil.TranslateComboBox<CompressionColorAndGray>(colorAndGrayCompressionComboBox);
            TranslationUtil.TranslateComboBox<SignaturePosition>(signaturePositionComboBox);

            // A zero-length selection at Text.Length puts the caret after the existing text
            // instead of leaving the whole text selected.
            titleTemplateTextBox.Select(titleTemplateTextBox.Text.Length, 0);
            authorTemplateTextBox.Select(authorTemplateTextBox.Text.Length, 0);
            subjectTextBox.Select(subjectTextBox.Text.Length, 0);

            ResumeLayout();

            // The actions tab is selected before the document tab, so it is shown once while the
            // form still opens on the document tab. Items[0] requires actionsListView to hold at
            // least one item, or this line throws.
            profileTabControl.SelectedTab = actionsTab;
            profileTabControl.SelectedTab = documentTab;
            actionsListView.Items[0].Selected = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ProfilesChanged()
        {
            // A different profile count is reported as a change before any element is compared,
            // which also keeps the indexed loop below within originalSettings' bounds.
            int profileCount = Settings.ConversionProfiles.Count;
            if (!profileCount.Equals(originalSettings.ConversionProfiles.Count))
                return true;

            // Profiles are compared by position, so the same profiles in a new order count as a
            // change; for example, swapping the first two profiles makes index 0 differ.
            for (int i = 0; i < Settings.ConversionProfiles.Count; i++)
            {
                if (!Settings.ConversionProfiles[i].Equals(originalSettings.ConversionProfiles[i]))
                    return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Control_Changed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EncryptionPasswordButton_Click(object sender, EventArgs e)
        {
            // The dialog gets the current passwords; only an OK or Remove response writes back,
            // and any other response leaves both fields as they were.
            var passwordsWindow = new EncryptionPasswordsWindow(EncryptionPasswordMiddleButton.Remove, true, true);
            passwordsWindow.OwnerPassword = ownerPassword;
            passwordsWindow.UserPassword = userPassword;

            passwordsWindow.ShowDialog();

            if (passwordsWindow.Response == EncryptionPasswordResponse.OK)
            {
                userPassword = passwordsWindow.UserPassword;
                ownerPassword = passwordsWindow.OwnerPassword;
                return;
            }

            if (passwordsWindow.Response == EncryptionPasswordResponse.Remove)
            {
                // Remove sets the user and owner passwords to the same stored string.
                userPassword = EncryptedStrings.Get(43758);
                ownerPassword = EncryptedStrings.Get(43758);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SignaturePasswordButton_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty or null path, so a blank certificate box also
            // shows the error and never opens the password dialog.
            if (!File.Exists(certificateFileTextBox.Text))
            {
                string message = TranslationHelper.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(43662), EncryptedStrings.Get(43712));
                string caption = TranslationHelper.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(43788), EncryptedStrings.Get(43816));
                MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            var passwordWindow = new SignaturePasswordWindow(PasswordMiddleButton.Remove, certificateFileTextBox.Text);
            passwordWindow.SignaturePassword = signaturePassword;
            passwordWindow.Title = TranslationHelper.GetTranslation(EncryptedStrings.Get(43846), EncryptedStrings.Get(43876), EncryptedStrings.Get(43902));
            passwordWindow.ShowDialog();

            // Only StorePassword or RemovePassword change signaturePassword; any other result
            // keeps the previous value.
            if (passwordWindow.ViewModel.Result == SignaturePasswordResult.StorePassword)
            {
                signaturePassword = passwordWindow.SignaturePassword;
                return;
            }

            if (passwordWindow.ViewModel.Result == SignaturePasswordResult.RemovePassword)
                signaturePassword = EncryptedStrings.Get(43758);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SignatureSettings_Changed(object sender, EventArgs e)
        {
            // The password button is enabled only when a certificate path is entered and signing
            // is checked, which SignaturePasswordButton_Click depends on for its file check.
            signaturePasswordButton.Enabled =
                !string.IsNullOrEmpty(certificateFileTextBox.Text) &&
                signPdfCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenWithPdfArchitectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking exits at once, so setting Checked to false further down raises this
            // handler again and returns here without another prompt.
            if (!openWithPdfArchitectCheckBox.Checked)
                return;

            // When the helper reports the application installed, the box stays checked; otherwise
            // the recommendation dialog decides, and a false or null result clears the check.
            if (PdfArchitectHelper.IsPdfArchitectInstalled)
            {
                openWithPdfArchitectCheckBox.Checked = true;
                return;
            }

            bool? result = RecommendPdfArchitectWindow.ShowDialogTopMost(false);

            if (result == true)
                openWithPdfArchitectCheckBox.Checked = true;
            else
                openWithPdfArchitectCheckBox.Checked = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetTemplateButton_Click(object sender, EventArgs e)
        {
            // Resets the filename template to a fixed string.
            filenameTemplateTextBox.Text = EncryptedStrings.Get(44114);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProfileSettingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 is handled; other keys pass through unchanged.
            if (e.KeyCode == Keys.F1)
                ShowHelpForCurrentTab();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHelpForCurrentTab()
        {
            // A null selection never matches any tab and falls through to the general profile
            // settings topic at the end.
            PiTabPage selectedTab = (PiTabPage)profileTabControl.SelectedTab;

            if (selectedTab == documentTab)
            {
                ShowHelp(HelpTopic.ProfileDocument);
                return;
            }

            if (selectedTab == savingTab)
            {
                ShowHelp(HelpTopic.ProfileSaving);
                return;
            }

            if (selectedTab == actionsTab)
            {
                if (actionsListView.SelectedIndices.Count <= 0)
                {
                    ShowHelp(HelpTopic.ProfileActions);
                    return;
                }

                // Only the first selected action is used, and its index must line up with
                // actionControls.
                int index = actionsListView.SelectedIndices[0];
                // Topics are matched on the exact control type, so a subclass of one of these
                // settings types falls to the general actions topic.
                Type actionType = actionControls[index].GetType();

                if (actionType == typeof(CoverAndAttachmentSettings))
                    ShowHelp(HelpTopic.CoverAndAttachment);
                else if (actionType == typeof(PrintActionSettings))
                    ShowHelp(HelpTopic.PrintDocument);
                else if (actionType == typeof(EmailClientActionSettings))
                    ShowHelp(HelpTopic.OpenEmailClient);
                else if (actionType == typeof(SmtpEmailActionSettings))
                    ShowHelp(HelpTopic.SendEmailOverSmtp);
                else if (actionType == typeof(ScriptActionSettings))
                    ShowHelp(HelpTopic.RunScript);
                else if (actionType == typeof(FtpActionSettings))
                    ShowHelp(HelpTopic.UploadWithFtp);
                else if (actionType == typeof(AttachMeActionSettings))
                    ShowHelp(HelpTopic.AttachMe);
                else
                    ShowHelp(HelpTopic.ProfileActions);
                return;
            }

            if (selectedTab == imageFormatsTab)
            {
                ShowHelp(HelpTopic.ProfileImageFormats);
                return;
            }

            if (selectedTab == pdfTab)
            {
                // For the PDF tab the topic comes from the nested tab control, and an unmatched
                // sub-tab uses the general PDF topic.
                TabPage selectedPdfTab = pdfTabControl.SelectedTab;

                if (selectedPdfTab == pdfGeneralTab)
                    ShowHelp(HelpTopic.PdfGeneral);
                else if (selectedPdfTab == pdfCompressionTab)
                    ShowHelp(HelpTopic.PdfCompression);
                else if (selectedPdfTab == pdfSecurityTab)
                    ShowHelp(HelpTopic.PdfSecurity);
                else if (selectedPdfTab == pdfSignatureTab)
                    ShowHelp(HelpTopic.PdfSignature);
                else
                    ShowHelp(HelpTopic.ProfilePdf);
                return;
            }

            ShowHelp(HelpTopic.ProfileSettings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProfileSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Second pass, after BtnCancel_Click has run: cancelClosing, if set, cancels the close
            // and is cleared, and closingHandled is reset so the next close attempt starts a new
            // check.
            if (closingHandled)
            {
                if (cancelClosing)
                {
                    e.Cancel = true;
                    cancelClosing = false;
                }
                closingHandled = false;
                return;
            }

            // Closes not started by the user, such as a Windows shutdown or Application.Exit, skip
            // the cancel logic and proceed.
            if (e.CloseReason != CloseReason.UserClosing)
                return;

            // The cancel handler gets a chance to set the flags before the recursive call reads
            // them.
            BtnCancel_Click(this, e);
            // The recursive call depends on BtnCancel_Click setting closingHandled; if it did
            // not, this would recurse until the stack overflows.
            ProfileSettingsForm_FormClosing(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, not
            // from the finalizer path, and the base class then releases the form itself.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
