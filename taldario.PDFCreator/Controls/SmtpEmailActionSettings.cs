/*
 * Connects the SMTP e-mail settings of a conversion profile to a Windows Forms panel and can send
 * a test mail from what is currently typed. ApplySettings fills the boxes from profile.EmailSmtp,
 * and StoreSettings writes them back. The password and the subject, body and signature are held in
 * fields, not boxes, and change only through their own dialogs. The test copies the form into a
 * new profile, checks it, writes files to a temporary folder, sends them through SmtpMailAction
 * and deletes the folder again.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using NLog;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Core.Actions;
using taldario.PDFCreator.Core.Jobs;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities.Tokens;
using taldario.PDFCreator.ViewModels;
using taldario.PDFCreator.Views;

#endregion

namespace taldario.PDFCreator.Controls
{
    public sealed class SmtpEmailActionSettings : ActionControl
    {
        private string _originalSubject;
        private string _originalContent;
        private string _originalSignature;
        private string _passwordFromDialog;
        private readonly TokenReplacer _tokenReplacerWithPlaceHolders = TokenHelper.TokenReplacerWithPlaceHolders;

        /// <summary>
        /// The translation calls pass an English fallback text, which is shown when no translation
        /// is found.
        /// </summary>
        public SmtpEmailActionSettings()
        {
            InitializeComponent();
            DisplayName = TranslationUtil.GetTranslation("SmtpEmailActionSettings", "DisplayName", "Send e-mail over SMTP");
            Description = TranslationUtil.GetTranslation("SmtpEmailActionSettings", "Description", "Sends the document by e-mail through an SMTP server.");
        }

        /// <summary>
        /// The port is written with the invariant culture, so 587 becomes "587" and StoreSettings
        /// can read it back with Convert.ToInt32. The password and mail texts go into fields
        /// because no box shows them.
        /// </summary>
        public override void ApplySettings(ConversionProfile profile)
        {
            var email = profile.EmailSmtp;

            IsEnabled = email.Enabled;

            txtFrom.Text = email.Address;

            txtUserName.Text = email.UserName;

            txtSMTPServer.Text = email.Server;
            txtPort.Text = email.Port.ToString(CultureInfo.InvariantCulture);

            _passwordFromDialog = email.Password;

            chSSL.Checked = email.Ssl;

            txtRecipients.Text = email.Recipients;

            _originalSubject = email.Subject;
            _originalContent = email.Content;
            _originalSignature = email.Signature;

            // Setting Checked raises CheckedChanged only when the value changes, and that handler
            // enables or disables the edit button.
            chSameTextAsClientMail.Checked = email.SameTextAsClientMail;
        }

        public override void StoreSettings(ConversionProfile profile)
        {
            var email = profile.EmailSmtp;
            email.Enabled = IsEnabled;
            email.Address = txtFrom.Text;
            email.UserName = txtUserName.Text;
            email.Server = txtSMTPServer.Text;
            // Port_Leave's rule runs here too, since a value typed without leaving the port box
            // has not been checked yet: text that is no number, or a negative one, becomes 25.
            Port_Leave(this, EventArgs.Empty);
            // Port_Leave has run just before, so the text here is either a number of zero or more
            // or "25", and the conversion succeeds.
            email.Port = Convert.ToInt32(txtPort.Text);
            email.Password = _passwordFromDialog;
            email.Ssl = chSSL.Checked;
            email.Recipients = txtRecipients.Text;
            email.SameTextAsClientMail = chSameTextAsClientMail.Checked;

            // With the client mail text in use, the early return leaves the profile's subject,
            // content and signature as they were, and edits held in the fields are dropped.
            if (email.SameTextAsClientMail)
                return;

            email.Subject = _originalSubject;
            email.Content = _originalContent;
            email.Signature = _originalSignature;
        }

        private void SmtpEmailActionSettings_Load(object sender, EventArgs e)
        {
            TranslationUtil.TranslatorInstance.Translate(this);
        }

        /// <summary>
        /// Only text that fails to parse or is below zero is replaced. An empty box or
        /// "99999999999" throws and becomes "25", while "0" and "587" stay.
        /// </summary>
        private void Port_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtPort.Text) < 0)
                    txtPort.Text = "25";
            }
            catch
            {
                txtPort.Text = "25";
            }
        }

        /// <summary>
        /// A user name that is empty or only spaces is filled with the sender address when the From
        /// box loses focus.
        /// </summary>
        private void AddressLeave(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "")
                txtUserName.Text = txtFrom.Text;
        }

        /// <summary>
        /// The dialog works on copies: the fields change only if it returns true. False and null
        /// both keep the old texts.
        /// </summary>
        private void btnEditEmailText_Click(object sender, EventArgs e)
        {
            var editWin = new EditEmailTextWindow();
            editWin.Subject = _originalSubject;
            editWin.Body = _originalContent;
            editWin.Signature = _originalSignature;

            var res = editWin.ShowDialog();

            if (res != true)
                return;

            _originalSubject = editWin.Subject;
            _originalContent = editWin.Body;
            _originalSignature = editWin.Signature;
        }

        private void chSameTextAsClientMail_CheckedChanged(object sender, EventArgs e)
        {
            // The button is disabled while the client mail text is used, because StoreSettings
            // then ignores these texts.
            btnEditEmailText.Enabled = !chSameTextAsClientMail.Checked;
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            var passwordWindow = new SmtpPasswordWindow(SmtpPasswordMiddleButton.Remove);
            passwordWindow.SmtpPassword = _passwordFromDialog;
            passwordWindow.ShowDialogTopMost();

            // Any response other than OK or Remove keeps the password that was held before.
            if (passwordWindow.Response == SmtpPasswordResponse.OK)
                _passwordFromDialog = passwordWindow.SmtpPassword;
            else if (passwordWindow.Response == SmtpPasswordResponse.Remove)
                _passwordFromDialog = "";
        }

        private void DoTest_Click(object sender, EventArgs e)
        {
            // The test builds its own profile from the boxes instead of calling StoreSettings, so
            // testing never changes the settings being edited.
            var smtpMailAction = new SmtpMailAction();

            var conversionProfile = new ConversionProfile();
            conversionProfile.EmailSmtp.Enabled = true;
            conversionProfile.EmailSmtp.Address = txtFrom.Text;
            conversionProfile.EmailSmtp.UserName = txtUserName.Text;
            conversionProfile.EmailSmtp.Server = txtSMTPServer.Text;
            conversionProfile.EmailSmtp.Port = Convert.ToInt32(txtPort.Text);
            conversionProfile.EmailSmtp.Ssl = chSSL.Checked;
            conversionProfile.EmailSmtp.Password = _passwordFromDialog;
            conversionProfile.EmailSmtp.Recipients = txtRecipients.Text;
            conversionProfile.EmailSmtp.SameTextAsClientMail = chSameTextAsClientMail.Checked;

            // Check runs before anything is written to disk, so a failed check leaves no folder
            // behind.
            var result = smtpMailAction.Check(conversionProfile);
            if (!result.Success)
            {
                ShowTestError(result);
                return;
            }

            var folder = Path.Combine(Path.GetTempPath(), "SmtpTest");
            Directory.CreateDirectory(folder);

            var txtFile = Path.Combine(folder, "SmptTestFile.txt");

            var txtFileContent = new StringBuilder();
            txtFileContent.AppendLine("Lorem Ipsum Dolor Sit Amet ");
            txtFileContent.AppendLine("1234567890 ");
            txtFileContent.AppendLine("abc def ghi jkl mnop qrstuv ß äüö-?=}{ö");
            txtFileContent.AppendLine("It's a small address test: test．user＠mail．example ");
            txtFileContent.AppendLine("It's a better address: test.user@mail.example. ");
            txtFileContent.AppendLine("");
            File.WriteAllText(txtFile, txtFileContent.ToString(),
                Encoding.GetEncoding("iso-8859-15"));

            // The job is created with fresh settings, and its profile is then replaced so that it
            // carries the values from the form.
            var gsJob = new GhostscriptJob(new JobInfo(txtFile, new ApplicationSettings()),
                new ApplicationSettings(), new ConversionProfile());
            gsJob.Profile = conversionProfile;

            // With no stored password the user is asked for one for this test only. The answer
            // goes into the job and is never kept in _passwordFromDialog. On cancel, the folder
            // already created is deleted before returning.
            if (string.IsNullOrEmpty(_passwordFromDialog))
            {
                var password = AskTestPassword(conversionProfile.EmailSmtp);
                if (password == null)
                {
                    Directory.Delete(folder, true);
                    return;
                }

                gsJob.Passwords.SmtpPassword = password;
            }
            else
            {
                gsJob.Passwords.SmtpPassword = _passwordFromDialog;
            }

            var attachmentFile = Path.Combine(folder, "SmtpTestAttachment.txt");
            File.WriteAllText(attachmentFile, "SMTP test attachment", Encoding.GetEncoding("iso-8859-15"));

            // The text file written above is only the job's input, and the output list holds just
            // this attachment.
            gsJob.OutputFiles.Add(attachmentFile);

            LogManager.GetCurrentClassLogger().Info("Sending SMTP test mail");

            result = smtpMailAction.ProcessJob(gsJob);

            // The recursive delete removes both test files before the result is shown.
            Directory.Delete(folder, true);

            // The success message names the recipients exactly as they were typed into the
            // recipients box.
            if (result.Success)
                ShowTestSucceeded(gsJob.Profile.EmailSmtp.Recipients);
            else
                ShowTestError(result);
        }

        // The WPF windows of the test mail stay in methods of their own, so that the mail is
        // built and sent without WPF.

        /// <summary>Asks for the password of this test only; null when the user cancels.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string AskTestPassword(EmailSmtp emailSmtp)
        {
            // The middle button is None here, so this dialog offers no way to remove a password.
            var smtpPasswordWindow = new SmtpPasswordWindow(SmtpPasswordMiddleButton.None,
                emailSmtp.Address, emailSmtp.Recipients);

            if (smtpPasswordWindow.ShowDialogTopMost() != SmtpPasswordResponse.OK)
                return null;

            return smtpPasswordWindow.SmtpPassword;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowTestSucceeded(string recipients)
        {
            var caption = TranslationUtil.GetTranslation("SmtpEmailActionSettings", "TestSender", "Sender");
            MessageWindow.ShowTopMost(
                TranslationUtil.GetFormattedTranslation("SmtpEmailActionSettings", "TestSucceeded", "Successful",
                    recipients),
                caption,
                MessageWindowButtons.OK, MessageWindowIcon.Info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowTestError(ActionResult result)
        {
            var caption = TranslationUtil.GetTranslation("SmtpEmailActionSettings", "TestSender", "Sender");
            // The window shows only the first error text taken from the result.
            MessageWindow.ShowTopMost(ErrorCodeInterpreter.GetFirstErrorText(result, true),
                caption,
                MessageWindowButtons.OK, MessageWindowIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check matters because InitializeComponent never assigns components.
            if (disposing)
                components?.Dispose();

            base.Dispose(disposing);
        }

        private IContainer components;

        private TextBox txtFrom;

        private Label lbFrom;

        private TextBox txtSMTPServer;

        private Label lbSmtpServer;

        private TextBox txtPort;

        private Label lbSmtpPort;

        private TextBox txtUserName;

        private Label lbSmtpUserName;

        private Button btnEditEmailText;

        private Label lbEmail;

        private TextBox txtRecipients;

        private CheckBox chSameTextAsClientMail;

        private Button btnPassword;

        private Button btnDoTest;

        private Label lbRecipientsHint;

        private CheckBox chSSL;

        /// <summary>
        /// Builds the controls inside SuspendLayout and ResumeLayout so the layout is worked out
        /// once at the end. It also wires the Leave, Click, CheckedChanged and Load handlers. The
        /// tab order runs From, user, server, port, password, recipients, edit text, check box and
        /// test.
        /// </summary>
        private void InitializeComponent()
        {
            txtFrom = new TextBox();
            lbFrom = new Label();
            txtSMTPServer = new TextBox();
            lbSmtpServer = new Label();
            txtPort = new TextBox();
            lbSmtpPort = new Label();
            txtUserName = new TextBox();
            lbSmtpUserName = new Label();
            btnEditEmailText = new Button();
            lbEmail = new Label();
            txtRecipients = new TextBox();
            chSameTextAsClientMail = new CheckBox();
            btnPassword = new Button();
            btnDoTest = new Button();
            lbRecipientsHint = new Label();
            chSSL = new CheckBox();
            SuspendLayout();
            //
            //txtFrom
            //
            txtFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFrom.Location = new Point(10, 28);
            txtFrom.Name = "txtFrom";
            txtFrom.Size = new Size(281, 20);
            txtFrom.TabIndex = 1;
            txtFrom.Leave += AddressLeave;
            //
            //lbFrom
            //
            lbFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbFrom.AutoSize = true;
            lbFrom.Location = new Point(7, 12);
            lbFrom.Name = "lbFrom";
            lbFrom.Size = new Size(80, 13);
            lbFrom.TabIndex = 1;
            lbFrom.Text = "From";
            //
            //txtSMTPServer
            //
            txtSMTPServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSMTPServer.Location = new Point(10, 106);
            txtSMTPServer.Name = "txtSMTPServer";
            txtSMTPServer.Size = new Size(184, 20);
            txtSMTPServer.TabIndex = 3;
            //
            //lbSmtpServer
            //
            lbSmtpServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbSmtpServer.AutoSize = true;
            lbSmtpServer.Location = new Point(10, 90);
            lbSmtpServer.Name = "lbSmtpServer";
            lbSmtpServer.Size = new Size(32, 13);
            lbSmtpServer.TabIndex = 3;
            lbSmtpServer.Text = "SMTP-Server";
            //
            //txtPort
            //
            txtPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPort.Location = new Point(200, 106);
            txtPort.Name = "txtPort";
            txtPort.Size = new Size(39, 20);
            txtPort.TabIndex = 4;
            txtPort.Leave += Port_Leave;
            //
            //lbSmtpPort
            //
            lbSmtpPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbSmtpPort.AutoSize = true;
            lbSmtpPort.Location = new Point(197, 90);
            lbSmtpPort.Name = "lbSmtpPort";
            lbSmtpPort.Size = new Size(29, 13);
            lbSmtpPort.TabIndex = 5;
            lbSmtpPort.Text = "SMTP-Port";
            //
            //txtUserName
            //
            txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUserName.Location = new Point(10, 67);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(281, 20);
            txtUserName.TabIndex = 2;
            //
            //lbSmtpUserName
            //
            lbSmtpUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbSmtpUserName.AutoSize = true;
            lbSmtpUserName.Location = new Point(10, 51);
            lbSmtpUserName.Name = "lbSmptUserName";
            lbSmtpUserName.Size = new Size(63, 13);
            lbSmtpUserName.TabIndex = 9;
            lbSmtpUserName.Text = "User";
            //
            //btnEditEmailText
            //
            btnEditEmailText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnEditEmailText.Location = new Point(10, 238);
            btnEditEmailText.Name = "btnEditEmailText";
            btnEditEmailText.Size = new Size(281, 24);
            btnEditEmailText.TabIndex = 8;
            btnEditEmailText.Text = "Edit Email Text";
            btnEditEmailText.UseVisualStyleBackColor = true;
            btnEditEmailText.Click += btnEditEmailText_Click;
            //
            //lbEmail
            //
            lbEmail.AutoSize = true;
            lbEmail.Location = new Point(7, 167);
            lbEmail.Name = "lbEmail";
            lbEmail.Size = new Size(66, 13);
            lbEmail.TabIndex = 15;
            lbEmail.Text = "Recipients";
            //
            //txtRecipients
            //
            txtRecipients.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtRecipients.Location = new Point(10, 183);
            txtRecipients.Name = "txtRecipients";
            txtRecipients.Size = new Size(281, 20);
            txtRecipients.TabIndex = 7;
            //
            //chSameTextAsClientMail
            //
            chSameTextAsClientMail.AutoSize = true;
            chSameTextAsClientMail.Location = new Point(10, 267);
            chSameTextAsClientMail.Name = "chTestMail";
            chSameTextAsClientMail.Size = new Size(199, 17);
            chSameTextAsClientMail.TabIndex = 9;
            chSameTextAsClientMail.Text = "Recipient equals Sender (Test only)";
            chSameTextAsClientMail.UseVisualStyleBackColor = true;
            chSameTextAsClientMail.CheckedChanged += chSameTextAsClientMail_CheckedChanged;
            //
            //btnPassword
            //
            btnPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnPassword.Location = new Point(10, 132);
            btnPassword.Name = "btnPassword";
            btnPassword.Size = new Size(281, 24);
            btnPassword.TabIndex = 6;
            btnPassword.Text = "Enter Password";
            btnPassword.UseVisualStyleBackColor = true;
            btnPassword.Click += btnPassword_Click;
            //
            //btnDoTest
            //
            btnDoTest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnDoTest.Location = new Point(10, 299);
            btnDoTest.Name = "btnDoTest";
            btnDoTest.RightToLeft = RightToLeft.Yes;
            btnDoTest.Size = new Size(281, 24);
            btnDoTest.TabIndex = 10;
            btnDoTest.Text = "Test";
            btnDoTest.UseVisualStyleBackColor = true;
            btnDoTest.Click += DoTest_Click;
            //
            //lbRecipientsHint
            //
            lbRecipientsHint.AutoSize = true;
            lbRecipientsHint.Font = new Font("Microsoft Sans Serif", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbRecipientsHint.Location = new Point(7, 206);
            lbRecipientsHint.MaximumSize = new Size(283, 0);
            lbRecipientsHint.Name = "label4";
            lbRecipientsHint.Size = new Size(213, 13);
            lbRecipientsHint.TabIndex = 16;
            lbRecipientsHint.Text = "";
            //
            //chSSL
            //
            chSSL.AutoSize = true;
            chSSL.Location = new Point(245, 108);
            chSSL.Name = "chSSL";
            chSSL.Size = new Size(46, 17);
            chSSL.TabIndex = 17;
            chSSL.Text = "SSL";
            chSSL.UseVisualStyleBackColor = true;
            //
            //this
            //
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chSSL);
            Controls.Add(txtRecipients);
            Controls.Add(txtPort);
            Controls.Add(txtSMTPServer);
            Controls.Add(txtUserName);
            Controls.Add(txtFrom);
            Controls.Add(lbRecipientsHint);
            Controls.Add(btnDoTest);
            Controls.Add(btnPassword);
            Controls.Add(chSameTextAsClientMail);
            Controls.Add(lbEmail);
            Controls.Add(btnEditEmailText);
            Controls.Add(lbSmtpUserName);
            Controls.Add(lbSmtpPort);
            Controls.Add(lbSmtpServer);
            Controls.Add(lbFrom);
            Name = "SmtpEmailActionSettings";
            Size = new Size(306, 377);
            Load += SmtpEmailActionSettings_Load;

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
