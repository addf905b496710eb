/*
 * Copies the state of the settings form's controls into a ConversionProfile and manages the action
 * pages that sit beside the actions list view. AddActionTab appends each page to
 * actionSettingsPanel, adds a list view item and adds the page to actionControls, so each item
 * index maps to the same position in the list. Selecting an item calls SelectTabs, which shows
 * that page and fills in its name and description labels. Checking an item enables its action and
 * page and then selects the item, so the page is also shown. UpdateProfile asks every registered
 * action control to write its own settings into the profile.
 */
using System;
using System.Windows.Forms;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm : Form
    {
        /// <summary>
        /// Writes every control's current value into the profile. Enum values are cast straight
        /// from a combo box's SelectedIndex, so each combo's item order must match its enum's value
        /// order: pageOrientationComboBox at index 1 becomes (PageOrientation)1. NumericUpDown
        /// values are decimals, and the int cast drops any fraction. A combo with nothing selected
        /// has index -1, and that cast gives an enum value of -1.
        /// </summary>
        private void UpdateProfile(ConversionProfile profile)
        {
            // The name changes only through add, rename and save-as-default, which check it.
            profile.TitleTemplate = titleTemplateTextBox.Text;
            profile.AuthorTemplate = authorTemplateTextBox.Text;
            profile.ShowAllNotifications = showAllNotificationsCheckBox.Checked;
            profile.Stamping.Enabled = stampingCheckBox.Checked;
            profile.Stamping.StampText = stampTextBox.Text;
            profile.Stamping.FontAsOutline = stampOutlineCheckBox.Checked;
            profile.Stamping.FontOutlineWidth = (int)stampOutlineWidthUpDown.Value;
            profile.PdfSettings.PageOrientation = (PageOrientation)pageOrientationComboBox.SelectedIndex;
            profile.PdfSettings.ViewerOpenBookmarks = viewerOpenBookmarksCheckBox.Checked;
            profile.PdfSettings.Security.RequireUserPassword = requireUserPasswordCheckBox.Checked;
            // The password values come from fields rather than text boxes, so they keep whatever
            // was last stored in those fields.
            profile.PdfSettings.Signing.SignaturePassword = signaturePassword;
            profile.OpenViewer = openViewerCheckBox.Checked;
            profile.OpenWithPdfArchitect = openWithPdfArchitectCheckBox.Checked;
            profile.ShowProgress = showProgressCheckBox.Checked;
            profile.SkipPrintDialog = skipPrintDialogCheckBox.Checked;

            //Autosave
            profile.AutoSave.Enabled = autoSaveCheckBox.Checked;
            profile.AutoSave.TargetDirectory = targetDirectoryTextBox.Text;
            profile.AutoSave.EnsureUniqueFilenames = ensureUniqueFilenamesCheckBox.Checked;
            profile.AutoSave.DelaySeconds = (int)autoSaveDelay.Value;

            //Background
            profile.BackgroundPage.Enabled = backgroundPageCheckBox.Checked;
            profile.BackgroundPage.File = backgroundFileTextBox.Text;
            profile.BackgroundPage.Repetition = (BackgroundRepeat)backgroundRepeatComboBox.SelectedIndex;

            profile.FileNameTemplate = filenameTemplateTextBox.Text;
            profile.OutputFormat = (OutputFormat)outputFormatComboBox.SelectedIndex;
            profile.ShowSaveDialog = showSaveDialogCheckBox.Checked;

            //Printing
            profile.Printing.Enabled = printingCheckBox.Checked;
            // There is no separate control for printing after saving; it always follows the
            // printing checkbox.
            profile.PrintAfterSaving = profile.Printing.Enabled;
            profile.Printing.PrinterName = printerNameTextBox.Text;

            // Each action control writes its own part of the profile. These calls run after the
            // assignments above, so a control that writes a property also set above determines its
            // final value.
            foreach (ActionControl actionControl in actionControls)
            {
                actionControl.UpdateProfile(profile);
            }

            //Png
            profile.PngSettings.Color = (PngColor)pngColorComboBox.SelectedIndex;
            profile.PngSettings.Dpi = (int)pngDpiUpDown.Value;

            //Tiff
            profile.TiffSettings.Color = (TiffColor)tiffColorComboBox.SelectedIndex;
            profile.TiffSettings.Dpi = (int)tiffDpiUpDown.Value;

            //Jpeg
            profile.JpegSettings.Color = (JpegColor)jpegColorComboBox.SelectedIndex;
            profile.JpegSettings.Dpi = (int)jpegDpiUpDown.Value;
            profile.JpegSettings.Quality = (int)jpegQualityUpDown.Value;

            //Pdf
            profile.PdfSettings.AutoRotate = (AutoRotate)autoRotateComboBox.SelectedIndex;
            profile.PdfSettings.ColorModel = (ColorModel)colorModelComboBox.SelectedIndex;
            profile.PdfSettings.FastWebView = fastWebViewCheckBox.Checked;
            profile.PdfSettings.PageView = (PageView)pageViewComboBox.SelectedIndex;
            profile.PdfSettings.DocumentView = (DocumentView)documentViewComboBox.SelectedIndex;
            profile.PdfSettings.ViewerStartsOnPage = (int)startPageUpDown.Value;

            //PDF Compression
            profile.PdfSettings.CompressColorAndGray.Enabled = compressColorAndGrayCheckBox.Checked;
            profile.PdfSettings.CompressColorAndGray.Compression = (CompressionColorAndGray)colorAndGrayCompressionComboBox.SelectedIndex;
            profile.PdfSettings.CompressColorAndGray.Resampling = colorAndGrayResamplingCheckBox.Checked;
            profile.PdfSettings.CompressColorAndGray.Dpi = (int)colorAndGrayDpiUpDown.Value;

            //Mono
            profile.PdfSettings.CompressMonochrome.Enabled = compressMonochromeCheckBox.Checked;
            profile.PdfSettings.CompressMonochrome.Compression = (CompressionMonochrome)monochromeCompressionComboBox.SelectedIndex;
            profile.PdfSettings.CompressMonochrome.Resampling = monochromeResamplingCheckBox.Checked;
            profile.PdfSettings.CompressMonochrome.Dpi = (int)monochromeDpiUpDown.Value;

            //Encryption
            profile.PdfSettings.Security.Enabled = encryptionCheckBox.Checked;
            profile.PdfSettings.Security.OwnerPassword = ownerPassword;
            profile.PdfSettings.Security.UserPassword = userPassword;
            // The radio buttons are checked in order, from high to medium. If neither is checked,
            // including when no button is checked at all, the level falls back to Low40Bit.
            if (highEncryptionRadioButton.Checked)
                profile.PdfSettings.Security.EncryptionLevel = EncryptionLevel.High128BitAes;
            else if (mediumEncryptionRadioButton.Checked)
                profile.PdfSettings.Security.EncryptionLevel = EncryptionLevel.Medium128Bit;
            else
                profile.PdfSettings.Security.EncryptionLevel = EncryptionLevel.Low40Bit;

            //Permission
            profile.PdfSettings.Security.AllowPrinting = allowPrintingCheckBox.Checked;
            profile.PdfSettings.Security.RestrictPrintingToLowQuality = degradedPrintingCheckBox.Checked;
            profile.PdfSettings.Security.AllowToEditTheDocument = allowModifyContentsCheckBox.Checked;
            profile.PdfSettings.Security.AllowToEditAssembly = allowAssemblyCheckBox.Checked;
            profile.PdfSettings.Security.AllowToFillForms = allowFillInCheckBox.Checked;
            profile.PdfSettings.Security.AllowContentExtraction = allowContentExtractionCheckBox.Checked;
            profile.PdfSettings.Security.AllowScreenReader = allowScreenReadersCheckBox.Checked;
            profile.PdfSettings.Security.AllowToEditComments = allowModifyAnnotationsCheckBox.Checked;
            profile.PdfSettings.Security.AllowToCopyContent = allowCopyCheckBox.Checked;

            //Signature
            profile.PdfSettings.Signing.CertificateFile = certificateFileTextBox.Text;
            profile.PdfSettings.Signing.Enabled = signPdfCheckBox.Checked;
            profile.PdfSettings.Signing.SignReason = signReasonTextBox.Text;
            profile.PdfSettings.Signing.SignLocation = signLocationTextBox.Text;
            profile.PdfSettings.Signing.SignContact = signContactTextBox.Text;
            profile.PdfSettings.Signing.TimeServerUrl = timeServerUrlTextBox.Text;
            profile.PdfSettings.Signing.TimeServerLoginName = timeServerLoginTextBox.Text;
            profile.PdfSettings.Signing.DisplaySignatureInDocument = displaySignatureCheckBox.Checked;
            profile.PdfSettings.Signing.Position = (SignaturePosition)signaturePositionComboBox.SelectedIndex;
            profile.PdfSettings.Signing.LeftX = (int)signatureLeftXUpDown.Value;
            profile.PdfSettings.Signing.LeftY = (int)signatureLeftYUpDown.Value;
            profile.PdfSettings.Signing.RightX = (int)signatureRightXUpDown.Value;
            profile.PdfSettings.Signing.RightY = (int)signatureRightYUpDown.Value;
            profile.PdfSettings.Signing.SignatureOnPage = (int)signatureCustomPageUpDown.Value;
        }

        /// <summary>
        /// The list view item and the actionControls entry are added together, so item index N always
        /// refers to actionControls[N]; the handlers below depend on this.
        /// </summary>
        private void AddActionTab(ActionControl newActionControl)
        {
            // Pages start out deselected; only SelectTabs marks one as selected.
            newActionControl.IsSelected = false;

            // Every page is docked to fill the same panel, so the pages sit on top of each other
            // and SelectTabs shows one by bringing it to the front.
            actionSettingsPanel.Controls.Add(newActionControl);

            newActionControl.Dock = DockStyle.Fill;

            // The item's Checked state is set from IsActionEnabled, which can raise ItemChecked,
            // and that handler indexes actionControls by the item index; the control is only added to
            // actionControls after this line.
            actionsListView.Items.Add(newActionControl.DisplayName).Checked = newActionControl.IsActionEnabled;

            actionControls.Add(newActionControl);
        }

        /// <summary>
        /// Clears IsSelected on every page in actionControls before selecting the given page, so at
        /// most one registered page stays marked. The page is enabled only when its action is
        /// enabled, which matches what the check handler does.
        /// </summary>
        private void SelectTabs(ActionControl pageTab)
        {
            foreach (ActionControl tab in actionControls)
            {
                tab.IsSelected = false;
            }
            pageTab.Enabled = pageTab.IsActionEnabled;
            pageTab.IsSelected = true;
            pageTab.BringToFront();
            actionNameLabel.Text = pageTab.DisplayName;
            actionDescriptionLabel.Text = pageTab.Description;
        }

        private void InsertTokenIntoTextBox(TextBox textBox, ComboBox tokenComboBox)
        {
            // The new caret position is worked out before Text is replaced, using the old caret
            // and the token length. For example, with the caret at 5 and the token "<Title>" of
            // length 7, the token is inserted at 5 and the caret ends at 12, just after it. Any
            // selected text is kept, and the token is inserted at the start of the selection.
            int selectionStart = textBox.SelectionStart + tokenComboBox.Text.Length;
            textBox.Text = textBox.Text.Insert(textBox.SelectionStart, tokenComboBox.Text);
            textBox.SelectionStart = selectionStart;
        }

        private void actionsListView_SelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            // The selection also changes to nothing selected; without this return, indexing
            // SelectedIndices would throw.
            if (actionsListView.SelectedIndices.Count == 0)
                return;

            // Only the first selected index is used. Because items and actionControls are added in
            // the same order, that index picks the matching page.
            SelectTabs(actionControls[actionsListView.SelectedIndices[0]]);
        }

        /// <summary>
        /// Checking an item enables its action and its page, and selecting the item lets the
        /// selection handler bring that page to the front.
        /// </summary>
        private void OnActionItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The item's index is used directly as the position in actionControls.
            actionControls[e.Item.Index].IsActionEnabled = e.Item.Checked;
            // Disabling the page control when its action is unchecked keeps the user from editing
            // the settings of an inactive action.
            actionControls[e.Item.Index].Enabled = e.Item.Checked;
            // Setting Selected raises SelectedIndexChanged when the item was not already selected.
            // The page is then shown through SelectTabs, which sets Enabled again from
            // IsActionEnabled.
            e.Item.Selected = true;
        }
    }
}
