using NLog;
using taldario.PDFCreator.Conversion.Settings;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using taldario.PDFCreator.Helper;
using JpegCompressionSetting = taldario.PDFCreator.Conversion.Settings.Enums.CompressionColorAndGray;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm : Form
    {
        #region PDFCompression

        private void compressColorAndGrayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var enabled = compressColorAndGrayCheckBox.Checked;
            colorAndGrayCompressionComboBox.Enabled = enabled;
            // Refreshes the grayscale sub-controls, which depend on both the checkbox and the
            // selected index.
            colorAndGrayResamplingCheckBox_CheckedChanged(colorAndGrayResamplingCheckBox, null);

            var compression = (JpegCompressionSetting)colorAndGrayCompressionComboBox.SelectedIndex;
            if (compression == JpegCompressionSetting.Automatic)
                colorAndGrayResamplingCheckBox.Enabled = false;
            else
                colorAndGrayResamplingCheckBox.Enabled = enabled;
        }

        private void colorAndGrayCompressionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The factor text box is editable only for index 6.
            compressionFactorTextBox.Enabled = colorAndGrayCompressionComboBox.SelectedIndex == 6;

            var b = colorAndGrayCompressionComboBox.SelectedIndex != 0;
            colorAndGrayResamplingCheckBox.Enabled = b;
            colorAndGrayResamplingCheckBox_CheckedChanged(colorAndGrayResamplingCheckBox, null);

            var compression = (JpegCompressionSetting)colorAndGrayCompressionComboBox.SelectedIndex;
            switch (compression)
            {
                case JpegCompressionSetting.JpegMaximum:
                    compressionFactorTextBox.Text = "Retains all features of the original image, converts it to grayscale and uses JBIG2 compression";
                    break;

                case JpegCompressionSetting.JpegHigh:
                    compressionFactorTextBox.Text = "Uses black and white conversion and JBIG2 compression. Font information will be lost!";
                    break;

                case JpegCompressionSetting.JpegMedium:
                    compressionFactorTextBox.Text = "Only removes duplicate information, losing no quality whatsoever";
                    break;

                case JpegCompressionSetting.JpegLow:
                    compressionFactorTextBox.Text = "Lossless image compression (Flate) and remove duplicate and unused images";
                    break;

                case JpegCompressionSetting.JpegMinimum:
                    compressionFactorTextBox.Text = "Compresses images with Jpeg, reduces the color space and removes duplicate and unused images";
                    break;

                case JpegCompressionSetting.JpegManual:
                    // Shows the stored factor in the same culture used for parsing, so the text
                    // round-trips.
                    compressionFactorTextBox.Text = Ixnrr9NZVa.PdfSettings.CompressColorAndGray.JpegCompressionFactor.ToString(fsLrYAKYd6);
                    break;

                default:
                    compressionFactorTextBox.Text = "";
                    break;
            }
        }

        private void colorAndGrayResamplingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Without compression the grayscale controls are off as well.
            var enabled = colorAndGrayResamplingCheckBox.Checked && compressColorAndGrayCheckBox.Checked;
            // Index 0 always disables the grayscale controls, whatever the checkbox says.
            if (colorAndGrayCompressionComboBox.SelectedIndex == 0)
                enabled = false;

            colorAndGrayDpiUpDown.Enabled = enabled;
            colorAndGrayDpiLabel.Enabled = enabled;
        }

        private void compressMonochromeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var enabled = compressMonochromeCheckBox.Checked;
            monochromeResamplingCheckBox.Enabled = enabled;
            monochromeCompressionComboBox.Enabled = enabled;
            // Re-evaluates the downsample controls after their parent's Enabled state has changed.
            monochromeResamplingCheckBox_CheckedChanged(monochromeResamplingCheckBox, null);
        }

        private void monochromeResamplingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checks Enabled as well as Checked, so turning off the parent resolution mode also
            // disables these controls even if downsampling stays checked.
            var enabled = monochromeResamplingCheckBox.Checked && monochromeResamplingCheckBox.Enabled;
            monochromeDpiUpDown.Enabled = enabled;
            monochromeDpiLabel.Enabled = enabled;
        }

        private void IgnoredEventHandler(object sender, EventArgs e)
        {
        }

        private void compressionFactorTextBox_Leave(object sender, EventArgs e)
        {
            if (compressionFactorTextBox.Text.Length == 0)
                compressionFactorTextBox.Text = Ixnrr9NZVa.PdfSettings.CompressColorAndGray.JpegCompressionFactor.ToString(fsLrYAKYd6);
        }

        private void compressionFactorTextBox_TextChanged(object sender, EventArgs e)
        {
            // Programmatic text changes while the box is disabled must not write into the profile.
            if (!compressionFactorTextBox.Enabled)
                return;

            // An empty box is tolerated while typing. Leave puts the stored factor back when focus
            // moves away.
            if (compressionFactorTextBox.Text.Length == 0)
                return;

            double result;
            // Only surrounding whitespace and a decimal point are accepted, parsed with the form's
            // culture fsLrYAKYd6. A sign or thousands separator makes the parse fail, so "-1" is
            // rejected.
            var success = double.TryParse(compressionFactorTextBox.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint, fsLrYAKYd6, out result);

            if ((success))
            {
                Ixnrr9NZVa.PdfSettings.CompressColorAndGray.JpegCompressionFactor = result;
            }
            else
            {
                // Setting Text moves the caret, so the old position is kept and clamped to the
                // restored text. For example, caret 5 with restored text "0.66" (length 4) lands
                // at 4.
                var selectionStart = compressionFactorTextBox.SelectionStart;
                compressionFactorTextBox.Text = Ixnrr9NZVa.PdfSettings.CompressColorAndGray.JpegCompressionFactor.ToString(fsLrYAKYd6);
                compressionFactorTextBox.SelectionStart = Math.Min(compressionFactorTextBox.Text.Length, selectionStart);
            }
        }

        private void colorModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fastWebViewCheckBox.Enabled = colorModelComboBox.SelectedIndex == 1;
        }

        #endregion PDFCompression

        #region pdfSignature

        private void buttonCertificateFileBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = TranslationHelper.GetTranslation("ProfileSettingsForm", "FileFilter", "Files")
                + "|*.*|"
                + TranslationHelper.GetTranslation("ProfileSettingsForm", "AllFilesFilter", "All files")
                + "|*.*";
            openFileDialog.Title = TranslationHelper.GetTranslation("ProfileSettingsForm", "SelectFileTitle", "Select file");

            // The dialog is pre-filled only when a path has already been entered, opening it in
            // that file's folder.
            if (YlUYaD2x8F.Text.Length > 0)
            {
                openFileDialog.FileName = YlUYaD2x8F.Text;
                openFileDialog.InitialDirectory = Path.GetDirectoryName(YlUYaD2x8F.Text);
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                YlUYaD2x8F.Text = openFileDialog.FileName;
                // Moves the caret to the end so the file name part of a long path is visible.
                YlUYaD2x8F.SelectionStart = YlUYaD2x8F.Text.Length;
            }
        }

        private void checkBoxSignPdf_CheckedChanged(object sender, EventArgs e)
        {
            var b = I0fYCw1qWu.Checked;
            D6cYUjXguA.Enabled = b;
            YlUYaD2x8F.Enabled = b;
            z2mYfVDJ28.Enabled = b;
            xP4Yd0Uppx.Enabled = b;
            YpAYVxMv4B.Enabled = b;
            ioCYFIksk9.Enabled = b;
            IoHYI7qpHt.Enabled = b;
            ygfYvexyZp.Enabled = b;
            QdTY9MD9Fs.Enabled = b;
            fKaYn2BkfA.Enabled = b;
            BOyYOrAnyv.Enabled = b;
            BUMXiKrarP.Enabled = b;
            XifYxOJ4OF.Enabled = b;
            // Dependent visible-signature controls are refreshed after the master checkbox
            // changes, so they follow it.
            checkBoxDisplaySignature_CheckedChanged(this, new EventArgs());
            QfIrcsksNt(this, new EventArgs());
        }

        private void checkBoxDisplaySignature_CheckedChanged(object sender, EventArgs e)
        {
            // Visible-signature settings need both signing and display turned on.
            var b = I0fYCw1qWu.Checked && XifYxOJ4OF.Checked;
            HP2YhXtN6C.Enabled = b;
            naKYHvldvb.Enabled = b;
            a5lYNbrIvH.Enabled = b;
            cYDYlBVMU0.Enabled = b;
            comboBoxSignaturePage_SelectedIndexChanged(this, new EventArgs());
        }

        private void comboBoxSignaturePage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled only for page index 2 while signing and display are both on. This handler is
            // also called from the display handler, so it must repeat those checks.
            a5lYNbrIvH.Enabled = naKYHvldvb.SelectedIndex == 2 && I0fYCw1qWu.Checked && XifYxOJ4OF.Checked;
        }

        #endregion pdfSignature

        #region pdfencryptioncheck

        private void checkBoxEncryptPDF_CheckedChanged(object sender, EventArgs e)
        {
            var b = fbiYtjoNMr.Checked;
            eM0Y3bBwMB.Enabled = b;
            lHcY58tFpQ.Enabled = b;
            HCbYr6QcTK.Enabled = b;
            MDUY2HQ1KP.Enabled = b;
            // Always passes the first radio button as sender, because the handler below reads
            // Checked from its sender.
            firstRadioButtonEncryption_CheckedChanged(qG6YX5YnGH, e);
        }

        private void firstRadioButtonEncryption_CheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a RadioButton or the cast throws. When the first option is
            // checked, the permission controls are disabled.
            var flag = ((RadioButton)sender).Checked;
            XViYGOmjK7.Enabled = !flag;
            SwmYkESlcw.Enabled = !flag;
            GJoYKxwFH5.Enabled = !flag;
            f9mYb8J2Oo.Enabled = !flag;
            // Printing permission depends on two controls, so it is recomputed after the radio
            // change.
            checkBoxAllowPrinting_CheckedChanged(null, null);
        }

        private void checkBoxAllowPrinting_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled only when printing is allowed and the first encryption option is not
            // selected.
            SwmYkESlcw.Enabled = P2QYQU5EPK.Checked && !qG6YX5YnGH.Checked;
        }

        #endregion pdfencryptioncheck
    }
}
