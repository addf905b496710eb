/*
 * Shows the cover-page and attachment-page settings of a ConversionProfile, each with an on
 * switch, a file path and a background flag, and writes them back. ApplySettings copies the
 * profile into the controls and then runs both activation handlers so each section's dependent
 * controls are enabled to match. StoreSettings copies the control values back into the profile,
 * gating both Enabled flags on the panel's IsEnabled. Each browse button fills its section's path
 * box from an OpenFileDialog, and each activation check box enables or disables only its own
 * section's controls.
 */
namespace taldario.PDFCreator.Controls
{
    using taldario.DynamicTranslator;
    using taldario.PDFCreator.Conversion.Settings;
    using taldario.PDFCreator.Helper;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Settings panel for the cover page and attachment page of a conversion profile: an on switch,
    /// a PDF path and a background option for each.
    /// </summary>
    public sealed class CoverAndAttachmentSettings : ActionControl
    {
        #region Designer-Code

        private IContainer components = null;
        /// <summary>
        /// Controls marked C_ belong to the cover section and map to profile.CoverPage; those
        /// marked A_ belong to the attachment section and map to profile.AttachmentPage.
        /// </summary>
        private CheckBox checkBox_C_ActivateCover;
        private CheckBox checkBox_A_ActivateAttachment;
        private TextBox textBox_C_FilePath;
        private CheckBox checkBox_C_ActivateBackground;
        private CheckBox checkBox_A_ActivateBackground;
        private Label label_C_FilePath;
        private Label label_A_FilePath;
        private TextBox textBox_A_FilePath;
        private Button button_A_Browse;
        private Button button_C_Browse;

        /// <summary>
        /// The designer container is disposed only when disposing is true; the child controls added
        /// to Controls are disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the cover section at the top (y 13 to 113) and the attachment section below it
        /// (from y 135) at fixed pixel positions, which AutoScaleMode.Font rescales with the font,
        /// and wires the activation check boxes and browse buttons to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_C_ActivateCover = new System.Windows.Forms.CheckBox();
            this.checkBox_A_ActivateAttachment = new System.Windows.Forms.CheckBox();
            this.textBox_C_FilePath = new System.Windows.Forms.TextBox();
            this.checkBox_C_ActivateBackground = new System.Windows.Forms.CheckBox();
            this.checkBox_A_ActivateBackground = new System.Windows.Forms.CheckBox();
            this.label_C_FilePath = new System.Windows.Forms.Label();
            this.label_A_FilePath = new System.Windows.Forms.Label();
            this.textBox_A_FilePath = new System.Windows.Forms.TextBox();
            this.button_A_Browse = new System.Windows.Forms.Button();
            this.button_C_Browse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_C_ActivateCover
            // 
            this.checkBox_C_ActivateCover.AutoSize = true;
            this.checkBox_C_ActivateCover.Location = new System.Drawing.Point(7, 13);
            this.checkBox_C_ActivateCover.Name = "checkBox_C_ActivateCover";
            this.checkBox_C_ActivateCover.Size = new System.Drawing.Size(75, 17);
            this.checkBox_C_ActivateCover.TabIndex = 1;
            this.checkBox_C_ActivateCover.Text = "checkBox1";
            this.checkBox_C_ActivateCover.UseVisualStyleBackColor = true;
            this.checkBox_C_ActivateCover.CheckedChanged += new System.EventHandler(this.checkBox_C_ActivateCover_CheckedChanged);
            // 
            // checkBox_A_ActivateAttachment
            // 
            this.checkBox_A_ActivateAttachment.AutoSize = true;
            this.checkBox_A_ActivateAttachment.Location = new System.Drawing.Point(7, 135);
            this.checkBox_A_ActivateAttachment.Name = "checkBox_A_ActivateAttachment";
            this.checkBox_A_ActivateAttachment.Size = new System.Drawing.Size(101, 17);
            this.checkBox_A_ActivateAttachment.TabIndex = 5;
            this.checkBox_A_ActivateAttachment.Text = "checkBox_A_Act";
            this.checkBox_A_ActivateAttachment.UseVisualStyleBackColor = true;
            this.checkBox_A_ActivateAttachment.CheckedChanged += new System.EventHandler(this.checkBox_A_ActivateAttachment_CheckedChanged);
            // 
            // textBox_C_FilePath
            // 
            this.textBox_C_FilePath.Location = new System.Drawing.Point(39, 57);
            this.textBox_C_FilePath.Name = "textBox_C_FilePath";
            this.textBox_C_FilePath.Size = new System.Drawing.Size(211, 20);
            this.textBox_C_FilePath.TabIndex = 2;
            // 
            // checkBox_C_ActivateBackground
            // 
            this.checkBox_C_ActivateBackground.AutoSize = true;
            this.checkBox_C_ActivateBackground.Location = new System.Drawing.Point(39, 83);
            this.checkBox_C_ActivateBackground.Name = "checkBox_C_ActivateBackground";
            this.checkBox_C_ActivateBackground.Size = new System.Drawing.Size(174, 30);
            this.checkBox_C_ActivateBackground.TabIndex = 4;
            this.checkBox_C_ActivateBackground.Text = "checkBox1";
            this.checkBox_C_ActivateBackground.UseVisualStyleBackColor = true;
            // 
            // checkBox_A_ActivateBackground
            // 
            this.checkBox_A_ActivateBackground.AutoSize = true;
            this.checkBox_A_ActivateBackground.Location = new System.Drawing.Point(39, 206);
            this.checkBox_A_ActivateBackground.Name = "checkBox_A_ActivateBackground";
            this.checkBox_A_ActivateBackground.Size = new System.Drawing.Size(174, 30);
            this.checkBox_A_ActivateBackground.TabIndex = 8;
            this.checkBox_A_ActivateBackground.Text = "checkBox1";
            this.checkBox_A_ActivateBackground.UseVisualStyleBackColor = true;
            // 
            // label_C_FilePath
            // 
            this.label_C_FilePath.AutoSize = true;
            this.label_C_FilePath.Location = new System.Drawing.Point(36, 41);
            this.label_C_FilePath.Name = "label_C_FilePath";
            this.label_C_FilePath.Size = new System.Drawing.Size(84, 13);
            this.label_C_FilePath.TabIndex = 6;
            this.label_C_FilePath.Text = "label_C_FilePath";
            // 
            // label_A_FilePath
            // 
            this.label_A_FilePath.AutoSize = true;
            this.label_A_FilePath.Location = new System.Drawing.Point(36, 164);
            this.label_A_FilePath.Name = "label_A_FilePath";
            this.label_A_FilePath.Size = new System.Drawing.Size(110, 13);
            this.label_A_FilePath.TabIndex = 7;
            this.label_A_FilePath.Text = "label_A_FilePath";
            // 
            // textBox_A_FilePath
            // 
            this.textBox_A_FilePath.Location = new System.Drawing.Point(39, 180);
            this.textBox_A_FilePath.Name = "textBox_A_FilePath";
            this.textBox_A_FilePath.Size = new System.Drawing.Size(211, 20);
            this.textBox_A_FilePath.TabIndex = 6;
            // 
            // button_A_Browse
            // 
            this.button_A_Browse.Location = new System.Drawing.Point(256, 178);
            this.button_A_Browse.Name = "button_A_Browse";
            this.button_A_Browse.Size = new System.Drawing.Size(33, 22);
            this.button_A_Browse.TabIndex = 7;
            this.button_A_Browse.Text = "...";
            this.button_A_Browse.UseVisualStyleBackColor = true;
            this.button_A_Browse.Click += new System.EventHandler(this.button_A_Browse_Click);
            // 
            // button_C_Browse
            // 
            this.button_C_Browse.Location = new System.Drawing.Point(256, 55);
            this.button_C_Browse.Name = "button_C_Browse";
            this.button_C_Browse.Size = new System.Drawing.Size(33, 22);
            this.button_C_Browse.TabIndex = 3;
            this.button_C_Browse.Text = "...";
            this.button_C_Browse.UseVisualStyleBackColor = true;
            this.button_C_Browse.Click += new System.EventHandler(this.button_C_Browse_Click);
            // 
            // CoverAndAttachmentSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox_A_FilePath);
            this.Controls.Add(this.textBox_C_FilePath);
            this.Controls.Add(this.button_C_Browse);
            this.Controls.Add(this.button_A_Browse);
            this.Controls.Add(this.label_C_FilePath);
            this.Controls.Add(this.label_A_FilePath);
            this.Controls.Add(this.checkBox_C_ActivateBackground);
            this.Controls.Add(this.checkBox_A_ActivateBackground);
            this.Controls.Add(this.checkBox_A_ActivateAttachment);
            this.Controls.Add(this.checkBox_C_ActivateCover);
            this.Name = "CoverAndAttachmentSettings";
            this.Size = new System.Drawing.Size(306, 377);
            this.Load += new System.EventHandler(this.CoverAndAttachmentSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer-Code

        public CoverAndAttachmentSettings()
        {
            // Must run first, since every later member reads the controls it creates.
            InitializeComponent();
            DisplayName = TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "DisplayName", "Cover and attachment");
            Description = TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "Description", "Puts a cover page in front of the document and an attachment page behind it.");
        }

        /// <summary>
        /// The check boxes and texts are all set before the two handlers run at the end, so the
        /// handlers read the final Checked values.
        /// </summary>
        public override void ApplySettings(ConversionProfile profile)
        {
            checkBox_A_ActivateAttachment.Checked = profile.AttachmentPage.Enabled;
            checkBox_C_ActivateCover.Checked = profile.CoverPage.Enabled;
            checkBox_A_ActivateBackground.Checked = profile.AttachmentPage.AddBackground;
            checkBox_C_ActivateBackground.Checked = profile.CoverPage.AddBackground;
            // A TextBox turns a null Text into an empty string, so the Length reads below do not
            // fail when the profile has no path.
            textBox_C_FilePath.Text = profile.CoverPage.File;
            textBox_A_FilePath.Text = profile.AttachmentPage.File;
            // Placing the caret at the end keeps the file name, the end of a long path, in view
            // when the path is wider than the box.
            textBox_C_FilePath.SelectionStart = textBox_C_FilePath.Text.Length;
            textBox_A_FilePath.SelectionStart = textBox_A_FilePath.Text.Length;
            // The panel counts as enabled when either the cover page or the attachment page is on;
            // it is off only when both are off.
            IsEnabled = profile.CoverPage.Enabled || profile.AttachmentPage.Enabled;
            // Setting Checked to the value it already has raises no CheckedChanged event, so the
            // handlers are called directly to make the dependent controls match the loaded state.
            checkBox_C_ActivateCover_CheckedChanged(this, new EventArgs());
            checkBox_A_ActivateAttachment_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Saves the path text exactly as shown, with no check that the file exists. A disabled
        /// section still keeps its path and background choice.
        /// </summary>
        public override void StoreSettings(ConversionProfile profile)
        {
            // The action switched off in the profile dialog's list switches off both pages.
            profile.CoverPage.Enabled = IsEnabled && checkBox_C_ActivateCover.Checked;
            // Example: with IsEnabled false and both boxes checked, both flags are stored as
            // false, and the next ApplySettings shows both boxes unchecked.
            profile.AttachmentPage.Enabled = IsEnabled && checkBox_A_ActivateAttachment.Checked;
            profile.CoverPage.AddBackground = checkBox_C_ActivateBackground.Checked;
            profile.AttachmentPage.AddBackground = checkBox_A_ActivateBackground.Checked;
            profile.CoverPage.File = textBox_C_FilePath.Text;
            profile.AttachmentPage.File = textBox_A_FilePath.Text;
        }

        /// <summary>
        /// Control texts are translated when the panel loads, which replaces the placeholder texts
        /// set in InitializeComponent.
        /// </summary>
        private void CoverAndAttachmentSettings_Load(object sender, EventArgs e)
        {
            TranslationUtil.TranslatorInstance.Translate(this);
        }

        private void button_C_Browse_Click(object sender, EventArgs e)
        {
            // The using declaration disposes the dialog when the method returns, including the
            // early return on Cancel.
            using var fileDialog = new OpenFileDialog();
            // The filter is description|pattern pairs joined by '|'; the PDF pair comes first, so
            // it is the one selected when the dialog opens.
            fileDialog.Filter = TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "PdfFiles", "PDF files") + " (*.pdf)|*.pdf|"
                + TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "AllFiles", "All files") + " (*.*)|*.*";
            fileDialog.Title = TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "Browse", "Browse");

            // With an empty box the dialog keeps its own default folder. Otherwise it opens on the
            // folder of the current path with that file preselected.
            if (textBox_C_FilePath.Text.Length > 0)
            {
                fileDialog.FileName = textBox_C_FilePath.Text;
                // For a bare file name with no folder, GetDirectoryName returns an empty string,
                // and the dialog then uses its default folder.
                fileDialog.InitialDirectory = Path.GetDirectoryName(textBox_C_FilePath.Text);
            }

            // On Cancel the text box is left unchanged.
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox_C_FilePath.Text = fileDialog.FileName;
            // Puts the caret at the end for the same reason as in ApplySettings.
            textBox_C_FilePath.SelectionStart = textBox_C_FilePath.Text.Length;
        }

        /// <summary>
        /// Works exactly like button_C_Browse_Click but reads and writes textBox_A_FilePath, so a
        /// change to one handler needs the same change in the other.
        /// </summary>
        private void button_A_Browse_Click(object sender, EventArgs e)
        {
            using var fileDialog = new OpenFileDialog();
            fileDialog.Filter = TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "PdfFiles", "PDF files") + " (*.pdf)|*.pdf|"
                + TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "AllFiles", "All files") + " (*.*)|*.*";
            fileDialog.Title = TranslationUtil.GetTranslation("CoverAndAttachmentSettings", "Browse", "Browse");

            if (textBox_A_FilePath.Text.Length > 0)
            {
                fileDialog.FileName = textBox_A_FilePath.Text;
                fileDialog.InitialDirectory = Path.GetDirectoryName(textBox_A_FilePath.Text);
            }

            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox_A_FilePath.Text = fileDialog.FileName;
            textBox_A_FilePath.SelectionStart = textBox_A_FilePath.Text.Length;
        }

        /// <summary>
        /// The path label, text box, browse button and background option are usable only while the
        /// cover page is switched on.
        /// </summary>
        private void checkBox_C_ActivateCover_CheckedChanged(object sender, EventArgs e)
        {
            // Only Enabled changes here, so the path text and background choice are kept and
            // reappear when the section is switched back on.
            label_C_FilePath.Enabled = checkBox_C_ActivateCover.Checked;
            textBox_C_FilePath.Enabled = checkBox_C_ActivateCover.Checked;
            button_C_Browse.Enabled = checkBox_C_ActivateCover.Checked;
            checkBox_C_ActivateBackground.Enabled = checkBox_C_ActivateCover.Checked;
        }

        /// <summary>
        /// Same rule as for the cover page: the attachment page controls follow the attachment
        /// check box.
        /// </summary>
        private void checkBox_A_ActivateAttachment_CheckedChanged(object sender, EventArgs e)
        {
            // Because ApplySettings also calls this directly, it must not depend on sender or on
            // the event arguments.
            label_A_FilePath.Enabled = checkBox_A_ActivateAttachment.Checked;
            textBox_A_FilePath.Enabled = checkBox_A_ActivateAttachment.Checked;
            button_A_Browse.Enabled = checkBox_A_ActivateAttachment.Checked;
            checkBox_A_ActivateBackground.Enabled = checkBox_A_ActivateAttachment.Checked;
        }
    }
}
