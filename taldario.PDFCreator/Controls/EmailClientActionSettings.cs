/*
 * Copies the e-mail client action's on switch, recipients, subject and text between a
 * ConversionProfile and three text boxes. ApplySettings fills the controls from
 * profile.EmailClient, and StoreSettings writes them back field by field. The captions are
 * translated once the control loads, through the Load handler hooked in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;

namespace taldario.PDFCreator.Controls
{
    /// <summary>
    /// Panel for the e-mail client action: the recipients, subject and text of the mail that is
    /// opened with the document.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class EmailClientActionSettings : ActionControl
    {
        private IContainer components;
        private Label lbRecipients;
        private TextBox txtRecipients;
        private Label lbSubject;
        private TextBox txtSubject;
        private Label lbContent;
        private TextBox txtContent;

        public EmailClientActionSettings()
        {
            // InitializeComponent must run first, because the text boxes that ApplySettings and
            // StoreSettings read and write are created there.
            InitializeComponent();
            DisplayName = TranslationUtil.GetTranslation("EmailClientActionSettings", "DisplayName", "Open e-mail client");
            Description = TranslationUtil.GetTranslation("EmailClientActionSettings", "Description", "Opens a new mail with the document in the e-mail client.");
        }

        public override void ApplySettings(ConversionProfile profile)
        {
            IsEnabled = profile.EmailClient.Enabled;
            txtRecipients.Text = profile.EmailClient.Recipients;
            txtSubject.Text = profile.EmailClient.Subject;
            txtContent.Text = profile.EmailClient.Content;
        }

        public override void StoreSettings(ConversionProfile profile)
        {
            profile.EmailClient.Enabled = IsEnabled;
            profile.EmailClient.Recipients = txtRecipients.Text;
            profile.EmailClient.Subject = txtSubject.Text;
            profile.EmailClient.Content = txtContent.Text;
        }

        private void EmailClientActionSettings_Load(object sender, EventArgs e)
        {
            // This runs on Load rather than in the constructor, so the child labels already exist
            // when the translator replaces their texts.
            TranslationUtil.TranslatorInstance.Translate(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the child controls are released by base.Dispose
            // through the Controls collection.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbRecipients = new Label();
            txtRecipients = new TextBox();
            lbSubject = new Label();
            txtSubject = new TextBox();
            lbContent = new Label();
            txtContent = new TextBox();
            SuspendLayout();
            // 
            // lbRecipients
            // 
            lbRecipients.AutoSize = true;
            lbRecipients.Location = new Point(7, 12);
            lbRecipients.Name = "lbRecipients";
            lbRecipients.Text = "Recipients";
            // 
            // txtRecipients
            // 
            txtRecipients.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtRecipients.Location = new Point(10, 28);
            txtRecipients.Name = "txtRecipients";
            txtRecipients.Size = new Size(281, 20);
            txtRecipients.TabIndex = 1;
            // 
            // lbSubject
            // 
            lbSubject.AutoSize = true;
            lbSubject.Location = new Point(7, 51);
            lbSubject.Name = "lbSubject";
            lbSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            txtSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSubject.Location = new Point(10, 67);
            txtSubject.Name = "txtSubject";
            txtSubject.Size = new Size(281, 20);
            txtSubject.TabIndex = 2;
            // 
            // lbContent
            // 
            lbContent.AutoSize = true;
            lbContent.Location = new Point(7, 90);
            lbContent.Name = "lbContent";
            lbContent.Text = "Text";
            // 
            // txtContent
            // 
            txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtContent.Location = new Point(10, 106);
            txtContent.Multiline = true;
            txtContent.Name = "txtContent";
            txtContent.ScrollBars = ScrollBars.Vertical;
            txtContent.Size = new Size(281, 160);
            txtContent.TabIndex = 3;
            // 
            // EmailClientActionSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtContent);
            Controls.Add(lbContent);
            Controls.Add(txtSubject);
            Controls.Add(lbSubject);
            Controls.Add(txtRecipients);
            Controls.Add(lbRecipients);
            Name = "EmailClientActionSettings";
            Size = new Size(306, 377);
            Load += EmailClientActionSettings_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
