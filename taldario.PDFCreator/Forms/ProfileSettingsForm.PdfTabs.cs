/*
 * Keeps the enabled state of the profile form's PDF compression, signature and encryption controls
 * consistent with the checkboxes, combo boxes and radio buttons they depend on. Each handler sets
 * its own controls and then calls the next handler in the chain (compression to resampling,
 * signing to display to page, encryption to low encryption to printing), so the last call decides
 * any control that several rules touch. The compression factor text box is the only place here
 * that writes to the settings: it parses user input into currentProfile and restores the stored
 * value when input is invalid or emptied.
 */
using NLog;
using taldario.PDFCreator.Conversion.Settings;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm : Form
    {
        #region PDFCompression

        private void compressColorAndGrayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var enabled = compressColorAndGrayCheckBox.Checked;
            // The compression combo follows the checkbox, but resampling also depends on the
            // selected method.
            colorAndGrayCompressionComboBox.Enabled = enabled;
            // Refreshes the resampling sub-controls, which depend on both the checkbox and the
            // selected index.
            colorAndGrayResamplingCheckBox_CheckedChanged(colorAndGrayResamplingCheckBox, null);

            // Automatic compression keeps the resampling checkbox off even when compression is
            // checked; otherwise it follows the compression checkbox.
            var compression = (CompressionColorAndGray)colorAndGrayCompressionComboBox.SelectedIndex;
            if (compression == CompressionColorAndGray.Automatic)
                colorAndGrayResamplingCheckBox.Enabled = false;
            else
                colorAndGrayResamplingCheckBox.Enabled = enabled;
        }

        /// <summary>
        /// Updates the factor box, the resampling checkbox and the DPI controls whenever the colour
        /// and gray compression method changes.
        /// </summary>
        private void colorAndGrayCompressionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The factor text box is editable only for manual JPEG compression.
            compressionFactorTextBox.Enabled = colorAndGrayCompressionComboBox.SelectedIndex == (int)CompressionColorAndGray.JpegManual;

            // Every method except Automatic allows resampling; the DPI controls are refreshed
            // right after so they follow the new state.
            var compressed = colorAndGrayCompressionComboBox.SelectedIndex != (int)CompressionColorAndGray.Automatic;
            colorAndGrayResamplingCheckBox.Enabled = compressed;
            colorAndGrayResamplingCheckBox_CheckedChanged(colorAndGrayResamplingCheckBox, null);

            var compression = (CompressionColorAndGray)colorAndGrayCompressionComboBox.SelectedIndex;
            switch (compression)
            {
                case CompressionColorAndGray.JpegMaximum:
                    compressionFactorTextBox.Text = "Retains all features of the original image, converts it to grayscale and uses JBIG2 compression";
                    break;

                case CompressionColorAndGray.JpegHigh:
                    compressionFactorTextBox.Text = "Uses black and white conversion and JBIG2 compression. Font information will be lost!";
                    break;

                case CompressionColorAndGray.JpegMedium:
                    compressionFactorTextBox.Text = "Only removes duplicate information, losing no quality whatsoever";
                    break;

                case CompressionColorAndGray.JpegLow:
                    compressionFactorTextBox.Text = "Lossless image compression (Flate) and remove duplicate and unused images";
                    break;

                case CompressionColorAndGray.JpegMinimum:
                    compressionFactorTextBox.Text = "Compresses images with Jpeg, reduces the color space and removes duplicate and unused images";
                    break;

                case CompressionColorAndGray.JpegManual:
                    // Manual JPEG shows the stored factor; because the box is enabled here,
                    // TextChanged parses this text back into the same setting.
                    compressionFactorTextBox.Text = currentProfile.PdfSettings.CompressColorAndGray.JpegCompressionFactor.ToString(numberFormat);
                    break;

                default:
                    compressionFactorTextBox.Text = "";
                    break;
            }
        }

        private void colorAndGrayResamplingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Without compression the resampling controls are off as well.
            var enabled = colorAndGrayResamplingCheckBox.Checked && compressColorAndGrayCheckBox.Checked;
            // Automatic compression always disables the resampling controls, whatever the checkbox says.
            if (colorAndGrayCompressionComboBox.SelectedIndex == (int)CompressionColorAndGray.Automatic)
                enabled = false;

            // The DPI label and up-down always share one enabled state.
            colorAndGrayDpiUpDown.Enabled = enabled;
            colorAndGrayDpiLabel.Enabled = enabled;
        }

        private void compressMonochromeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The resampling checkbox and method combo follow the monochrome compression checkbox.
            var enabled = compressMonochromeCheckBox.Checked;
            monochromeResamplingCheckBox.Enabled = enabled;
            monochromeCompressionComboBox.Enabled = enabled;
            // This call must come after the resampling checkbox's Enabled is set, because the
            // called handler reads that Enabled value.
            monochromeResamplingCheckBox_CheckedChanged(monochromeResamplingCheckBox, null);
        }

        private void monochromeResamplingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Reading Enabled ties the DPI controls to the compression checkbox through the
            // resampling checkbox's state.
            var enabled = monochromeResamplingCheckBox.Checked && monochromeResamplingCheckBox.Enabled;
            monochromeDpiUpDown.Enabled = enabled;
            monochromeDpiLabel.Enabled = enabled;
        }

        /// <summary>
        /// Has no body, so any event wired to it has no effect.
        /// </summary>
        private void IgnoredEventHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the box empty restores the stored factor, since TextChanged ignores empty text
        /// and never writes it to the settings.
        /// </summary>
        private void compressionFactorTextBox_Leave(object sender, EventArgs e)
        {
            if (compressionFactorTextBox.Text.Length == 0)
                compressionFactorTextBox.Text = currentProfile.PdfSettings.CompressColorAndGray.JpegCompressionFactor.ToString(numberFormat);
        }

        private void compressionFactorTextBox_TextChanged(object sender, EventArgs e)
        {
            // Disabled means a preset is selected and the box holds description text, which must
            // not be parsed.
            if (!compressionFactorTextBox.Enabled)
                return;

            // Empty text is allowed while typing; the setting keeps its previous value until text
            // is entered or the box is left.
            if (compressionFactorTextBox.Text.Length == 0)
                return;

            double result;
            // Only surrounding whitespace and a decimal point are accepted, parsed with the form's
            // culture numberFormat. A sign or thousands separator makes the parse fail, so "-1" is
            // rejected.
            var success = double.TryParse(compressionFactorTextBox.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint, numberFormat, out result);

            if (success)
            {
                // A valid parse updates the profile's factor immediately on each keystroke.
                currentProfile.PdfSettings.CompressColorAndGray.JpegCompressionFactor = result;
            }
            else
            {
                // Invalid text is replaced by the stored factor and the caret is kept, clamped to
                // the new length. Example: typing "0.5x" with caret 4 and stored 0.5 gives text
                // "0.5" and caret min(3, 4) = 3. The Text assignment re-enters this handler with
                // the restored text.
                var selectionStart = compressionFactorTextBox.SelectionStart;
                compressionFactorTextBox.Text = currentProfile.PdfSettings.CompressColorAndGray.JpegCompressionFactor.ToString(numberFormat);
                compressionFactorTextBox.SelectionStart = Math.Min(compressionFactorTextBox.Text.Length, selectionStart);
            }
        }

        private void colorModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fast web view can be toggled only when the CMYK colour model is selected.
            fastWebViewCheckBox.Enabled = colorModelComboBox.SelectedIndex == (int)ColorModel.Cmyk;
        }

        #endregion PDFCompression

        #region pdfSignature

        private void buttonCertificateFileBrowse_Click(object sender, EventArgs e)
        {
            // The filter is pairs of description|pattern; both entries here use *.*, so every file
            // is listed.
            openFileDialog.Filter = TranslationHelper.GetTranslation("ProfileSettingsForm", "FileFilter", "Files")
                + "|*.*|"
                + TranslationHelper.GetTranslation("ProfileSettingsForm", "AllFilesFilter", "All files")
                + "|*.*";
            openFileDialog.Title = TranslationHelper.GetTranslation("ProfileSettingsForm", "SelectFileTitle", "Select file");

            // An existing path preselects its file and opens the dialog in its directory.
            if (certificateFileTextBox.Text.Length > 0)
            {
                openFileDialog.FileName = certificateFileTextBox.Text;
                openFileDialog.InitialDirectory = Path.GetDirectoryName(certificateFileTextBox.Text);
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                certificateFileTextBox.Text = openFileDialog.FileName;
                // The caret is placed at the end of the chosen path.
                certificateFileTextBox.SelectionStart = certificateFileTextBox.Text.Length;
            }
        }

        private void checkBoxSignPdf_CheckedChanged(object sender, EventArgs e)
        {
            // Every signature input follows the sign checkbox, and the display and page handlers
            // then narrow the visible signature controls further.
            var signing = signPdfCheckBox.Checked;
            certificateFileLabel.Enabled = signing;
            certificateFileTextBox.Enabled = signing;
            browseCertificateFileButton.Enabled = signing;
            signReasonLabel.Enabled = signing;
            signReasonTextBox.Enabled = signing;
            signContactLabel.Enabled = signing;
            signContactTextBox.Enabled = signing;
            signLocationLabel.Enabled = signing;
            signLocationTextBox.Enabled = signing;
            timeServerUrlLabel.Enabled = signing;
            timeServerUrlTextBox.Enabled = signing;
            timeServerLoginTextBox.Enabled = signing;
            displaySignatureCheckBox.Enabled = signing;
            checkBoxDisplaySignature_CheckedChanged(this, new EventArgs());
            SignatureSettings_Changed(this, new EventArgs());
        }

        private void checkBoxDisplaySignature_CheckedChanged(object sender, EventArgs e)
        {
            var visibleSignature = signPdfCheckBox.Checked && displaySignatureCheckBox.Checked;
            visibleSignatureGroupBox.Enabled = visibleSignature;
            signaturePositionComboBox.Enabled = visibleSignature;
            // This value is replaced right away by the page handler's stricter rule.
            signatureCustomPageUpDown.Enabled = visibleSignature;
            signaturePositionLabel.Enabled = visibleSignature;
            comboBoxSignaturePage_SelectedIndexChanged(this, new EventArgs());
        }

        private void comboBoxSignaturePage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled only for a custom page while signing and display are both on. This handler is
            // also called from the display handler, so it must repeat those checks.
            signatureCustomPageUpDown.Enabled = signaturePositionComboBox.SelectedIndex == (int)SignaturePosition.CustomPage && signPdfCheckBox.Checked && displaySignatureCheckBox.Checked;
        }

        #endregion pdfSignature

        #region pdfencryptioncheck

        private void checkBoxEncryptPDF_CheckedChanged(object sender, EventArgs e)
        {
            var encrypted = encryptionCheckBox.Checked;
            // Disabling these group boxes also disables the permission checkboxes inside them,
            // whatever their own Enabled values are.
            encryptionLevelGroupBox.Enabled = encrypted;
            permissionsGroupBox.Enabled = encrypted;
            encryptionPasswordButton.Enabled = encrypted;
            requireUserPasswordCheckBox.Enabled = encrypted;
            // The radio button is passed as sender because the called handler reads its Checked
            // state from the sender.
            lowEncryptionRadioButton_CheckedChanged(lowEncryptionRadioButton, e);
        }

        private void lowEncryptionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // With low encryption the advanced permissions are disabled; otherwise they are
            // enabled.
            var lowEncryption = ((RadioButton)sender).Checked;
            allowScreenReadersCheckBox.Enabled = !lowEncryption;
            degradedPrintingCheckBox.Enabled = !lowEncryption;
            allowFillInCheckBox.Enabled = !lowEncryption;
            allowAssemblyCheckBox.Enabled = !lowEncryption;
            // The arguments are null because the printing handler reads the controls directly.
            checkBoxAllowPrinting_CheckedChanged(null, null);
        }

        private void checkBoxAllowPrinting_CheckedChanged(object sender, EventArgs e)
        {
            // This overrides the value set by the low encryption handler. Degraded printing is
            // enabled only when printing is allowed and low encryption is off, so allowing
            // printing under low encryption still leaves it disabled.
            degradedPrintingCheckBox.Enabled = allowPrintingCheckBox.Checked && !lowEncryptionRadioButton.Checked;
        }

        #endregion pdfencryptioncheck
    }
}
