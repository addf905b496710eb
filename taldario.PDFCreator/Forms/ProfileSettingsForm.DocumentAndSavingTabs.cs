/*
 * Event handlers of the profile settings form for the profile list and the document and saving
 * tabs. Deleting and renaming work on the currently selected profile and index into
 * Settings.ConversionProfiles with the combo box's SelectedIndex, so both lists must keep the same
 * order. Template text boxes for title, file name and target directory show live previews through
 * tokenReplacer, and token combo boxes insert tokens into them. Check boxes enable or disable
 * their dependent controls, and the font and color dialogs write straight into
 * currentProfile.Stamping.
 */
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.Views;

namespace taldario.PDFCreator.Forms {
    
    
    public partial class ProfileSettingsForm : System.Windows.Forms.Form {
        
        private void deleteProfileButton_Click(object sender, System.EventArgs e) {
            // A profile that IsDeletableProfile rejects, or the last remaining profile, cannot be
            // deleted; a warning is shown and nothing changes.
            if (!IsDeletableProfile(this.currentProfile.Guid) || this.profileComboBox.Items.Count < 2) {
                string warningText = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(41890), EncryptedStrings.Get(41932));
                string warningCaption = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(41996), EncryptedStrings.Get(42048));
                MessageWindow.ShowTopMost(warningText, warningCaption, MessageWindowButtons.OK, MessageWindowIcon.Exclamation);
                return;
            }
            
            string deleteDialogMessage;
            string deleteDialogTitle;
            // The confirmation text depends on whether a printer uses the profile: with no printer
            // it is formatted with the profile name, otherwise a different text and title are
            // used.
            if (this.Settings.GetPrinterForProfile(this.currentProfile) == null) {
                deleteDialogMessage = TranslationUtil.GetFormattedTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42544), EncryptedStrings.Get(42586), new object[] {
                            this.currentProfile.Name});
                deleteDialogTitle = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42668), EncryptedStrings.Get(42698));
            } else {
                deleteDialogMessage = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42092), EncryptedStrings.Get(42130));
                deleteDialogTitle = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42424), EncryptedStrings.Get(42472));
            }
            
            // Any answer other than Yes leaves the settings and the combo box unchanged.
            if (MessageWindow.ShowTopMost(deleteDialogMessage, deleteDialogTitle, MessageWindowButtons.YesNo, MessageWindowIcon.Question) != MessageWindowResponse.Yes) {
                return;
            }
            
            // Removes by SelectedIndex, which relies on the settings list and the combo box having
            // the same order.
            this.Settings.ConversionProfiles.RemoveAt(this.profileComboBox.SelectedIndex);
            // The new selection is the item above the deleted one, computed before the combo item
            // is removed because removing the selected item can change SelectedIndex. Deleting
            // index 2 selects index 1; deleting index 0 gives -1, which is clamped to 0.
            int newIndex = this.profileComboBox.SelectedIndex - 1;
            if (newIndex < 0) {
                newIndex = 0;
            }
            this.profileComboBox.Items.RemoveAt(this.profileComboBox.SelectedIndex);
            this.profileComboBox.SelectedIndex = newIndex;
        }
        
        private void renameProfileButton_Click(object sender, System.EventArgs e) {
            // The rename guards stop before the dialog when there is nothing to rename or
            // IsRenamableProfile rejects the profile.
            if (this.profileComboBox.Items.Count == 0) {
                return;
            }
            if (!IsRenamableProfile(this.currentProfile.Guid)) {
                return;
            }
            
            string profileName = this.QueryProfileName(EncryptedStrings.Get(42730), this.currentProfile.Name);
            // A null name from QueryProfileName ends the rename with the profile unchanged.
            if (profileName == null) {
                return;
            }
            
            // Renaming by SelectedIndex assumes the settings list and the combo box share one
            // order; resorting and FillProfileComboBox restore that order after the name change.
            this.Settings.ConversionProfiles[this.profileComboBox.SelectedIndex].Name = profileName;
            this.Settings.SortConversionProfiles();
            this.FillProfileComboBox();
        }
        
        private void titleTemplateTextBox_TextChanged(object sender, System.EventArgs e) {
            // The preview is only refreshed once a token replacer exists, so text changes that
            // happen before it is set are ignored.
            if (this.tokenReplacer == null) {
                return;
            }
            this.titlePreviewLabel.Text = this.tokenReplacer.ReplaceTokens(this.titleTemplateTextBox.Text);
        }
        
        private void titleTokensComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.InsertTokenIntoTextBox(this.titleTemplateTextBox, ((System.Windows.Forms.ComboBox)(sender)));
        }
        
        private void stampingCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            // Outline width controls need both stamping and the outline option, so turning
            // stamping on with the outline off leaves them disabled.
            bool state = this.stampingCheckBox.Checked;
            this.stampTextLabel.Enabled = state;
            this.stampTextBox.Enabled = state;
            this.stampOutlineCheckBox.Enabled = state;
            this.stampOutlineWidthLabel.Enabled = (state && this.stampOutlineCheckBox.Checked);
            this.stampOutlineWidthUpDown.Enabled = (state && this.stampOutlineCheckBox.Checked);
            this.stampFontButton.Enabled = state;
            this.stampFontLabel.Enabled = state;
            this.stampColorLabel.Enabled = state;
            this.stampColorButton.Enabled = state;
        }
        
        private void stampOutlineCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            // Same rule as the stamping handler, so the width controls follow whichever of the two
            // check boxes changes.
            this.stampOutlineWidthLabel.Enabled = (this.stampingCheckBox.Checked && this.stampOutlineCheckBox.Checked);
            this.stampOutlineWidthUpDown.Enabled = (this.stampingCheckBox.Checked && this.stampOutlineCheckBox.Checked);
        }
        
        private void stampFontButton_Click(object sender, System.EventArgs e) {
            string fontFile = default(string);
            // The dialog opens with the profile's current stamp font and size.
            this.fontDialog.Font = new System.Drawing.Font(this.currentProfile.Stamping.FontName, this.currentProfile.Stamping.FontSize);
            try {
                if (this.fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    // Profile fields are only written after a font file is found, so a failed
                    // lookup leaves the stamp font unchanged.
                    fontFile = this.FindFontFile(this.fontDialog.Font.Name);
                    if (fontFile == null) {
                        // The missing font file is turned into an InvalidOperationException, so it
                        // goes through the same warning path as an ArgumentException raised inside
                        // the try.
                        throw new System.InvalidOperationException(TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42794), EncryptedStrings.Get(42838)));
                    }
                    this.currentProfile.Stamping.FontName = this.fontDialog.Font.Name;
                    this.currentProfile.Stamping.FontFile = fontFile;
                    this.currentProfile.Stamping.FontSize = this.fontDialog.Font.Size;
                    this.UpdateStampFontButtonText(this.currentProfile.Stamping);
                }
            } catch (System.Exception ex) {
                // Only these two exception types become the font warning; any other exception is
                // rethrown with its original stack.
                if ((ex is System.ArgumentException) || (ex is System.InvalidOperationException)) {
                    this.WarnFontFileNotFound();
                    return;
                }
                throw;
            }
        }
        
        /// <summary>The WPF warning; kept apart so the font dialog opens without WPF.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarnFontFileNotFound() {
            // Uses the same translation as the exception raised when no font file is found.
            MessageWindow.ShowTopMost(TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42794), EncryptedStrings.Get(42838)), 
                    EncryptedStrings.Get(754), 
                    MessageWindowButtons.OK, 
                    MessageWindowIcon.Warning);
        }
        
        private void UpdateStampFontButtonText(Stamping stamping) {
            string fontFormat = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(42976), EncryptedStrings.Get(43014));
            // The size is formatted with numberFormat, so its number format follows that field
            // rather than the current culture.
            this.stampFontButton.Text = string.Format(fontFormat, stamping.FontName, stamping.FontSize.ToString(this.numberFormat));
        }
        
        private void stampColorButton_Click(object sender, System.EventArgs e) {
            // The dialog starts at the profile's color, and only OK copies the choice back; the
            // button's background then shows the chosen color.
            this.colorDialog.Color = this.currentProfile.Stamping.Color;
            if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.currentProfile.Stamping.Color = this.colorDialog.Color;
                this.stampColorButton.BackColor = this.currentProfile.Stamping.Color;
            }
        }
        
        /// <summary>
        /// The background file, browse button and repeat controls are usable only while a
        /// background page is enabled.
        /// </summary>
        private void backgroundPageCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            bool state = this.backgroundPageCheckBox.Checked;
            this.backgroundFileLabel.Enabled = state;
            this.backgroundFileTextBox.Enabled = state;
            this.browseBackgroundFileButton.Enabled = state;
            this.backgroundRepeatLabel.Enabled = state;
            this.backgroundRepeatComboBox.Enabled = state;
        }
        
        private void openViewerCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            // The PDF Architect option only makes sense when a viewer opens, so it follows the
            // viewer check box.
            this.openWithPdfArchitectCheckBox.Enabled = this.openViewerCheckBox.Checked;
        }
        
        private void browseBackgroundFileButton_Click(object sender, System.EventArgs e) {
            // The filter is built from two translated parts, each followed by a fixed part.
            this.openFileDialog.Filter = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(43050), EncryptedStrings.Get(43070)) 
                        + EncryptedStrings.Get(43092) 
                        + TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(43126), EncryptedStrings.Get(43146)) 
                        + EncryptedStrings.Get(43168);
            this.openFileDialog.Title = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(43192), EncryptedStrings.Get(43236));
            // An empty text box leaves the dialog's file name and folder as they were; otherwise
            // the dialog opens at the current background file.
            if (this.backgroundFileTextBox.Text.Length > 0) {
                this.openFileDialog.FileName = this.backgroundFileTextBox.Text;
                this.openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.backgroundFileTextBox.Text);
            }
            // Cancelling keeps the text box as it was.
            if (this.openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }
            this.backgroundFileTextBox.Text = this.openFileDialog.FileName;
            // Putting the caret at the end keeps the end of a long path visible.
            this.backgroundFileTextBox.SelectionStart = this.backgroundFileTextBox.Text.Length;
        }
        
        private void filenameTokensComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.InsertTokenIntoTextBox(this.filenameTemplateTextBox, ((System.Windows.Forms.ComboBox)(sender)));
        }
        
        private void filenameTemplateTextBox_TextChanged(object sender, System.EventArgs e) {
            // The preview shows the template with tokens replaced, then passed through
            // MakeValidFileName.
            this.filenamePreviewLabel.Text = FileUtil.MakeValidFileName(this.tokenReplacer.ReplaceTokens(this.filenameTemplateTextBox.Text));
        }
        
        private void autoSaveCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            // Target directory, token and unique file name controls are usable only while
            // auto-save is on.
            bool state = this.autoSaveCheckBox.Checked;
            this.targetDirectoryLabel.Enabled = state;
            this.targetDirectoryTextBox.Enabled = state;
            this.browseTargetDirectoryButton.Enabled = state;
            this.targetDirectoryTokensLabel.Enabled = state;
            this.directoryTokensComboBox.Enabled = state;
            this.ensureUniqueFilenamesCheckBox.Enabled = state;
        }
        
        private void browseTargetDirectoryButton_Click(object sender, System.EventArgs e) {
            this.folderBrowserDialog.Description = TranslationUtil.GetTranslation(EncryptedStrings.Get(40622), EncryptedStrings.Get(43282), EncryptedStrings.Get(43326));
            // Lets the user create a new folder from the dialog.
            this.folderBrowserDialog.ShowNewFolderButton = true;
            if (this.folderBrowserDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }
            this.targetDirectoryTextBox.Text = this.folderBrowserDialog.SelectedPath;
            this.targetDirectoryTextBox.SelectionStart = this.targetDirectoryTextBox.Text.Length;
        }
        
        private void targetDirectoryTextBox_TextChanged(object sender, System.EventArgs e) {
            // The preview shows the directory template after token replacement, passed through
            // MakeValidFolderName, with the caret at its end.
            this.targetDirectoryPreviewTextBox.Text = FileUtil.MakeValidFolderName(this.tokenReplacer.ReplaceTokens(this.targetDirectoryTextBox.Text));
            this.targetDirectoryPreviewTextBox.SelectionStart = this.targetDirectoryPreviewTextBox.Text.Length;
        }
        
        private void targetDirectoryTokensComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Takes the token from directoryTokensComboBox itself rather than from sender. Any
            // change this makes to the target directory text runs its TextChanged handler, which
            // refreshes the preview.
            this.InsertTokenIntoTextBox(this.targetDirectoryTextBox, this.directoryTokensComboBox);
        }
    }
}
