/*
 * Copies a ConversionProfile into the profile settings form's controls, section by section:
 * auto-save and naming, background page, stamping, printing, cover page, actions, image formats,
 * PDF viewer, compression, security and signing. The profile is stored in currentProfile before
 * any control is touched. For several check boxes and one combo box, the matching change handler
 * is called directly when the control already shows the profile's value. A WinForms assignment of
 * an unchanged Checked or SelectedIndex value raises no change event, so this makes the handler
 * run once either way. Auto-save controls are switched on at the start but switched off only at
 * the very end.
 */
using System;
using System.Runtime.CompilerServices;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillForm(ConversionProfile profile)
        {
            currentProfile = profile;
            // When auto-save is on, its controls are enabled before any field is filled. The
            // disabling counterpart waits until every other control has been set.
            if (profile.AutoSave.Enabled)
            {
                SetAutoSaveControls(true);
            }

            targetDirectoryTextBox.Text = profile.AutoSave.TargetDirectory;
            filenameTemplateTextBox.Text = profile.AutoSave.FilenameTemplate;
            filenameTemplateTextBox.Text = profile.FileNameTemplate;
            openViewerCheckBox.Checked = profile.OpenViewer;
            openWithPdfArchitectCheckBox.Checked = profile.OpenWithPdfArchitect;
            titleTemplateTextBox.Text = profile.TitleTemplate;
            ensureUniqueFilenamesCheckBox.Checked = profile.AutoSave.EnsureUniqueFilenames;
            autoSaveDelay.Value = profile.AutoSave.DelaySeconds;
            showSaveDialogCheckBox.Checked = profile.ShowSaveDialog;
            // If the check box already equals the profile value, the assignment below raises no
            // CheckedChanged, so the handler is invoked by hand. Otherwise the assignment itself
            // raises it. Either way the handler runs exactly once for the loaded value.
            if (backgroundPageCheckBox.Checked == profile.BackgroundPage.Enabled)
                backgroundPageCheckBox_CheckedChanged(this, null);
            backgroundPageCheckBox.Checked = profile.BackgroundPage.Enabled;
            backgroundFileTextBox.Text = profile.BackgroundPage.File;
            // Enum values are used directly as item indexes, so the combo box items must be in
            // enum order. An index outside -1 to Items.Count - 1 makes the SelectedIndex setter
            // throw ArgumentOutOfRangeException. The same holds for every cast-to-index assignment
            // in this method.
            backgroundRepeatComboBox.SelectedIndex = (int)profile.BackgroundPage.Repetition;
            autoRotateComboBox.SelectedIndex = (int)profile.PdfSettings.AutoRotate;
            fastWebViewCheckBox.Checked = profile.PdfSettings.FastWebView;
            allowContentExtractionCheckBox.Checked = profile.PdfSettings.Security.AllowContentExtraction;
            timeServerLoginTextBox.Text = profile.PdfSettings.Signing.TimeServerLoginName;

            // The same pattern as the background page: force the stamping handler when the Checked
            // assignment would not fire it.
            if (stampingCheckBox.Checked == profile.Stamping.Enabled)
            {
                stampingCheckBox_CheckedChanged(this, null);
            }
            stampingCheckBox.Checked = profile.Stamping.Enabled;
            stampTextBox.Text = profile.Stamping.StampText;
            stampOutlineCheckBox.Checked = profile.Stamping.FontAsOutline;
            stampOutlineWidthUpDown.Value = profile.Stamping.FontOutlineWidth;
            UpdateStampFontButtonText(profile.Stamping);
            stampColorButton.BackColor = profile.Stamping.Color;

            // Printing has no dedicated handler here and falls back to the shared Control_Changed.
            // The skip-print-dialog, cover page and viewer bookmarks blocks below use the same
            // fallback.
            if (printingCheckBox.Checked == profile.Printing.Enabled)
            {
                Control_Changed(this, null);
            }
            printingCheckBox.Checked = profile.Printing.Enabled;
            printerNameTextBox.Text = profile.Printing.PrinterName;
            // Puts the caret after the last character of the printer name. The cover page and
            // certificate file boxes below do the same with their paths.
            printerNameTextBox.SelectionStart = printerNameTextBox.Text.Length;
            selectPrinterComboBox.SelectedIndex = (int)profile.Printing.SelectPrinter;

            authorTemplateTextBox.Text = profile.AuthorTemplate;
            outputFormatComboBox.SelectedIndex = (int)profile.OutputFormat;
            showProgressCheckBox.Checked = profile.ShowProgress;

            if (skipPrintDialogCheckBox.Checked == profile.SkipPrintDialog)
            {
                Control_Changed(this, null);
            }
            skipPrintDialogCheckBox.Checked = profile.SkipPrintDialog;
            showAllNotificationsCheckBox.Checked = profile.ShowAllNotifications;

            if (coverPageCheckBox.Checked == profile.CoverPage.Enabled)
            {
                Control_Changed(this, null);
            }
            coverPageCheckBox.Checked = profile.CoverPage.Enabled;
            coverPageFileTextBox.Text = profile.CoverPage.File;
            coverPageFileTextBox.SelectionStart = coverPageFileTextBox.Text.Length;

            // Remembers the current list selection before the action items are reloaded. For
            // example, if item 2 was selected it is selected again afterwards; if nothing was
            // selected, item 0 gets the selection.
            int selectedAction = 0;
            if (actionsListView.SelectedIndices.Count > 0)
            {
                selectedAction = actionsListView.SelectedIndices[0];
            }

            // Items in actionsListView must match actionControls one to one and in the same order. The
            // list must have at least one item, or restoring the selection below throws.
            for (int i = 0; i < actionControls.Count; i++)
            {
                // Each ActionControl reads its own part of the profile. The list item's check box
                // then mirrors whether that action is enabled after loading.
                ActionControl control = actionControls[i];
                control.LoadProfile(profile);
                actionsListView.Items[i].Checked = control.IsActionEnabled;
            }
            actionsListView.Items[selectedAction].Selected = true;

            jpegColorComboBox.SelectedIndex = (int)profile.JpegSettings.Color;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the profile value lies
            // outside the control's Minimum and Maximum. This holds for every up-down assignment here.
            jpegDpiUpDown.Value = profile.JpegSettings.Dpi;
            jpegQualityUpDown.Value = profile.JpegSettings.Quality;
            pngColorComboBox.SelectedIndex = (int)profile.PngSettings.Color;
            pngDpiUpDown.Value = profile.PngSettings.Dpi;
            tiffColorComboBox.SelectedIndex = (int)profile.TiffSettings.Color;
            tiffDpiUpDown.Value = profile.TiffSettings.Dpi;

            pageOrientationComboBox.SelectedIndex = (int)profile.PdfSettings.PageOrientation;
            // This is the combo box form of the same pattern: an unchanged SelectedIndex raises no
            // SelectedIndexChanged, so the handler is called directly.
            if (colorModelComboBox.SelectedIndex == (int)profile.PdfSettings.ColorModel)
            {
                colorModelComboBox_SelectedIndexChanged(this, null);
            }
            colorModelComboBox.SelectedIndex = (int)profile.PdfSettings.ColorModel;

            if (viewerOpenBookmarksCheckBox.Checked == profile.PdfSettings.ViewerOpenBookmarks)
            {
                Control_Changed(this, null);
            }
            viewerOpenBookmarksCheckBox.Checked = profile.PdfSettings.ViewerOpenBookmarks;
            pageViewComboBox.SelectedIndex = (int)profile.PdfSettings.PageView;
            documentViewComboBox.SelectedIndex = (int)profile.PdfSettings.DocumentView;
            startPageUpDown.Value = profile.PdfSettings.ViewerStartsOnPage;

            // Color/gray and monochrome compression both use cbCompression_CheckedChanged. As a
            // result, the shared handler may run once for each of the two check boxes.
            if (compressColorAndGrayCheckBox.Checked == profile.PdfSettings.CompressColorAndGray.Enabled)
            {
                cbCompression_CheckedChanged(this, null);
            }
            compressColorAndGrayCheckBox.Checked = profile.PdfSettings.CompressColorAndGray.Enabled;
            colorAndGrayCompressionComboBox.SelectedIndex = (int)profile.PdfSettings.CompressColorAndGray.Compression;
            colorAndGrayResamplingCheckBox.Checked = profile.PdfSettings.CompressColorAndGray.Resampling;
            colorAndGrayDpiUpDown.Value = profile.PdfSettings.CompressColorAndGray.Dpi;

            if (compressMonochromeCheckBox.Checked == profile.PdfSettings.CompressMonochrome.Enabled)
            {
                cbCompression_CheckedChanged(this, null);
            }
            compressMonochromeCheckBox.Checked = profile.PdfSettings.CompressMonochrome.Enabled;
            monochromeCompressionComboBox.SelectedIndex = (int)profile.PdfSettings.CompressMonochrome.Compression;
            monochromeResamplingCheckBox.Checked = profile.PdfSettings.CompressMonochrome.Resampling;
            monochromeDpiUpDown.Value = profile.PdfSettings.CompressMonochrome.Dpi;

            if (encryptionCheckBox.Checked == profile.PdfSettings.Security.Enabled)
            {
                checkBoxEncryptPDF_CheckedChanged(this, new EventArgs());
            }
            encryptionCheckBox.Checked = profile.PdfSettings.Security.Enabled;
            requireUserPasswordCheckBox.Checked = profile.PdfSettings.Security.RequireUserPassword;
            // Both passwords go into form fields rather than into visible controls.
            ownerPassword = profile.PdfSettings.Security.OwnerPassword;
            userPassword = profile.PdfSettings.Security.UserPassword;

            // Only the 128-bit and 256-bit levels have their own radio button. Every other value,
            // including one outside the named cases, selects the low-encryption button.
            switch (profile.PdfSettings.Security.EncryptionLevel)
            {
                default:
                    lowEncryptionRadioButton.Checked = true;
                    break;

                case EncryptionLevel.Encrypted128Bit:
                    mediumEncryptionRadioButton.Checked = true;
                    break;

                case EncryptionLevel.Encrypted256Bit:
                    highEncryptionRadioButton.Checked = true;
                    break;
            }

            allowPrintingCheckBox.Checked = profile.PdfSettings.Security.AllowPrinting;
            allowCopyCheckBox.Checked = profile.PdfSettings.Security.AllowToCopyContent;
            allowModifyContentsCheckBox.Checked = profile.PdfSettings.Security.AllowToEditTheDocument;
            allowModifyAnnotationsCheckBox.Checked = profile.PdfSettings.Security.AllowToEditComments;
            allowScreenReadersCheckBox.Checked = profile.PdfSettings.Security.AllowScreenReader;
            allowFillInCheckBox.Checked = profile.PdfSettings.Security.AllowToFillForms;
            allowAssemblyCheckBox.Checked = profile.PdfSettings.Security.AllowToEditAssembly;
            degradedPrintingCheckBox.Checked = profile.PdfSettings.Security.RestrictPrintingToLowQuality;

            // The signature password is stored before the signing handler is called or raised, and
            // the signing controls are filled afterwards.
            signaturePassword = profile.PdfSettings.Signing.SignaturePassword;
            if (signPdfCheckBox.Checked == profile.PdfSettings.Signing.Enabled)
            {
                checkBoxSignPdf_CheckedChanged(this, null);
            }
            signPdfCheckBox.Checked = profile.PdfSettings.Signing.Enabled;
            certificateFileTextBox.Text = profile.PdfSettings.Signing.CertificateFile;
            certificateFileTextBox.SelectionStart = certificateFileTextBox.Text.Length;
            signReasonTextBox.Text = profile.PdfSettings.Signing.SignReason;
            signContactTextBox.Text = profile.PdfSettings.Signing.SignContact;
            signLocationTextBox.Text = profile.PdfSettings.Signing.SignLocation;
            timeServerUrlTextBox.Text = profile.PdfSettings.Signing.TimeServerUrl;
            displaySignatureCheckBox.Checked = profile.PdfSettings.Signing.DisplaySignatureInDocument;
            signaturePositionComboBox.SelectedIndex = (int)profile.PdfSettings.Signing.Position;
            // The four coordinates and the page number go into up-down controls. Each one must lie
            // within its control's Minimum and Maximum.
            signatureLeftXUpDown.Value = profile.PdfSettings.Signing.LeftX;
            signatureLeftYUpDown.Value = profile.PdfSettings.Signing.LeftY;
            signatureRightXUpDown.Value = profile.PdfSettings.Signing.RightX;
            signatureRightYUpDown.Value = profile.PdfSettings.Signing.RightY;
            signatureCustomPageUpDown.Value = profile.PdfSettings.Signing.SignatureOnPage;

            // When auto-save is off, its controls are disabled only now, after every value has
            // been loaded, including the auto-save fields filled earlier.
            if (!profile.AutoSave.Enabled)
            {
                SetAutoSaveControls(false);
            }
        }
    }
}
