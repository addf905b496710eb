/*
 * Mirrors a conversion profile's FTP upload settings in a settings panel. ApplySettings copies the
 * profile into the controls and a private password field, and StoreSettings copies them back. The
 * password is edited only through a modal window, and the button that opens it is enabled only
 * while both server and user name hold non-whitespace text. Choosing a token from the drop-down
 * inserts it at the caret in the directory box. Every directory change refreshes a read-only
 * preview with tokens replaced and the path normalized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using taldario.PDFCreator.Core.Actions;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.ViewModels;
using taldario.PDFCreator.Views;
using taldario.PDFCreator.Utilities.Tokens;

namespace taldario.PDFCreator.Controls
{
    /// <summary>
    /// Panel that copies FTP upload settings between a conversion profile and its controls.
    /// </summary>
    public sealed class FtpActionSettings : ActionControl
    {
        private string _password;
        /// <summary>
        /// One replacer instance is created with the control and reused for every preview refresh.
        /// </summary>
        private readonly TokenReplacer _tokenReplacer = TokenHelper.TokenReplacerWithPlaceHolders;
        private IContainer components;
        private TextBox ServerBox;
        private Label ServerLabel;
        private TextBox Username;
        private Label UsernameLabel;
        private Button ManageButton;
        private Label ServerPrefixLabel;
        private Label DirectoryLabel;
        private TextBox Directory;
        private CheckBox EnsureUniqueCheckBox;
        private ComboBox directoryToken;
        private Label TokenLabel;
        private Label DirectoryPreviewLabel;
        private TextBox directoryPreview;

        public FtpActionSettings()
        {
            InitializeComponent();
            // The combo box uses DropDownList style, so these directory tokens are the only values
            // a user can pick.
            foreach (var token in TokenHelper.GetTokenListForDirectory())
                directoryToken.Items.Add(token);
            DisplayName = TranslationUtil.GetTranslation("FtpActionSettings", "DisplayName", "Upload with FTP");
            Description = TranslationUtil.GetTranslation("FtpActionSettings", "Description", "Uploads the document to an FTP server.");
        }

        public override void ApplySettings(ConversionProfile profile)
        {
            IsEnabled = profile.Ftp.Enabled;
            // Assigning Text raises TextChanged, so loading server and user name also recomputes
            // whether ManageButton is enabled. Username is set last, so its handler decides the
            // final state.
            ServerBox.Text = profile.Ftp.Server;
            // Setting Directory.Text also fires Directory_TextChanged, which fills the preview for
            // the loaded profile.
            Directory.Text = profile.Ftp.Directory;
            Username.Text = profile.Ftp.UserName;
            // The password has no text box; it lives only in this field until StoreSettings writes
            // it back, so closing the dialog without OK or Remove keeps the old value.
            _password = profile.Ftp.Password;
            EnsureUniqueCheckBox.Checked = profile.Ftp.EnsureUniqueFilenames;
        }

        public override void StoreSettings(ConversionProfile profile)
        {
            profile.Ftp.Enabled = IsEnabled;
            profile.Ftp.Server = ServerBox.Text;
            profile.Ftp.Directory = Directory.Text;
            profile.Ftp.UserName = Username.Text;
            profile.Ftp.Password = _password;
            profile.Ftp.EnsureUniqueFilenames = EnsureUniqueCheckBox.Checked;
        }

        private void ManageButtonClick(object sender, EventArgs e)
        {
            // Passing Remove as the middle button lets the window offer clearing the stored
            // password besides OK.
            var passwordWindow = new FtpPasswordWindow(FtpPasswordMiddleButton.Remove);
            passwordWindow.FtpPassword = _password;
            passwordWindow.ShowDialogTopMost();

            // Any response other than OK or Remove, such as closing the window, leaves _password
            // unchanged.
            if (passwordWindow.Response == FtpPasswordResponse.OK)
            {
                _password = passwordWindow.FtpPassword;
            }
            else if (passwordWindow.Response == FtpPasswordResponse.Remove)
            {
                // Remove stores an empty string rather than null, so the saved profile still
                // carries a string password.
                _password = "";
            }
        }

        private void Server_OnTextChanged(object sender, EventArgs e)
        {
            // Setting a password only makes sense with both a server and a user name;
            // whitespace-only input counts as empty. Username_OnTextChanged repeats this rule and
            // the two must stay in step.
            ManageButton.Enabled = ServerBox.Text.Trim() != "" && Username.Text.Trim() != "";
        }

        private void Username_OnTextChanged(object sender, EventArgs e)
        {
            ManageButton.Enabled = ServerBox.Text.Trim() != "" && Username.Text.Trim() != "";
        }

        /// <summary>
        /// The designer code leaves every label, button and checkbox caption empty, so their
        /// visible text comes only from this translation pass at Load.
        /// </summary>
        private void FtpActionSettings_Load(object sender, EventArgs e)
        {
            TranslationUtil.TranslatorInstance.Translate(this);
        }

        private void Directory_TextChanged(object sender, EventArgs e)
        {
            // Resolves placeholders and normalizes the result on every keystroke, so the read-only
            // preview shows the path an upload would use.
            directoryPreview.Text = FtpAction.MakeValidPath(_tokenReplacer.ReplaceTokens(Directory.Text));
        }

        /// <summary>
        /// Inserts rather than appends, so a token chosen with the caret mid-text lands at the
        /// caret, not at the end.
        /// </summary>
        private void AppendToken(TextBox textBox, ComboBox comboBox)
        {
            // Capture the caret target before Text is replaced, since assigning Text resets
            // SelectionStart to 0; the caret then lands right after the inserted token, e.g. caret
            // 4 plus a 6-character token gives 10.
            var start = textBox.SelectionStart + comboBox.Text.Length;
            textBox.Text = textBox.Text.Insert(textBox.SelectionStart, comboBox.Text);
            textBox.SelectionStart = start;
        }

        private void TokenChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppendToken(Directory, (ComboBox)sender);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose (disposing true), not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Event handlers are wired here, so none of them can run before the constructor has called
        /// this method.
        /// </summary>
        private void InitializeComponent()
        {
            ServerBox = new TextBox();
            ServerLabel = new Label();
            Username = new TextBox();
            UsernameLabel = new Label();
            ManageButton = new Button();
            ServerPrefixLabel = new Label();
            DirectoryLabel = new Label();
            Directory = new TextBox();
            EnsureUniqueCheckBox = new CheckBox();
            directoryToken = new ComboBox();
            TokenLabel = new Label();
            DirectoryPreviewLabel = new Label();
            directoryPreview = new TextBox();
            SuspendLayout();
            // 
            // ServerBox
            // 
            ServerBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ServerBox.Location = new Point(51, 29);
            ServerBox.Name = "ServerBox";
            ServerBox.Size = new Size(240, 20);
            ServerBox.TabIndex = 1;
            ServerBox.TextChanged += new EventHandler(Server_OnTextChanged);
            // 
            // ServerLabel
            // 
            ServerLabel.AutoSize = true;
            ServerLabel.Location = new Point(7, 12);
            ServerLabel.Name = "ServerLabel";
            ServerLabel.Size = new Size(41, 13);
            ServerLabel.TabIndex = 1;
            ServerLabel.Text = "";
            // 
            // Username
            // 
            Username.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Username.Location = new Point(10, 207);
            Username.Name = "Username";
            Username.Size = new Size(281, 20);
            Username.TabIndex = 5;
            Username.TextChanged += new EventHandler(Username_OnTextChanged);
            // 
            // UsernameLabel
            // 
            UsernameLabel.AutoSize = true;
            UsernameLabel.Location = new Point(7, 191);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Size = new Size(63, 13);
            UsernameLabel.TabIndex = 4;
            UsernameLabel.Text = "";
            // 
            // ManageButton
            // 
            ManageButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ManageButton.Location = new Point(10, 233);
            ManageButton.Name = "ManageButton";
            ManageButton.Size = new Size(281, 24);
            ManageButton.TabIndex = 7;
            ManageButton.Text = "";
            ManageButton.UseVisualStyleBackColor = true;
            ManageButton.Click += new EventHandler(ManageButtonClick);
            // 
            // ServerPrefixLabel
            // 
            ServerPrefixLabel.AutoSize = true;
            ServerPrefixLabel.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ServerPrefixLabel.Location = new Point(7, 32);
            ServerPrefixLabel.Name = "ServerPrefixLabel";
            ServerPrefixLabel.Size = new Size(38, 13);
            ServerPrefixLabel.TabIndex = 2;
            ServerPrefixLabel.Text = "";
            // 
            // DirectoryLabel
            // 
            DirectoryLabel.AutoSize = true;
            DirectoryLabel.Location = new Point(7, 56);
            DirectoryLabel.Name = "DirectoryLabel";
            DirectoryLabel.Size = new Size(52, 13);
            DirectoryLabel.TabIndex = 19;
            DirectoryLabel.Text = "";
            // 
            // Directory
            // 
            Directory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Directory.Location = new Point(10, 72);
            Directory.Name = "Directory";
            Directory.Size = new Size(145, 20);
            Directory.TabIndex = 2;
            Directory.TextChanged += new EventHandler(Directory_TextChanged);
            // 
            // EnsureUniqueCheckBox
            // 
            EnsureUniqueCheckBox.Location = new Point(10, 137);
            EnsureUniqueCheckBox.Name = "EnsureUniqueCheckBox";
            EnsureUniqueCheckBox.Size = new Size(281, 41);
            EnsureUniqueCheckBox.TabIndex = 6;
            EnsureUniqueCheckBox.Text = "";
            EnsureUniqueCheckBox.UseVisualStyleBackColor = true;
            // 
            // directoryToken
            // 
            directoryToken.DropDownStyle = ComboBoxStyle.DropDownList;
            directoryToken.FormattingEnabled = true;
            directoryToken.ItemHeight = 13;
            directoryToken.Location = new Point(161, 71);
            directoryToken.Name = "directoryToken";
            directoryToken.Size = new Size(130, 21);
            directoryToken.TabIndex = 3;
            directoryToken.SelectedIndexChanged += new EventHandler(TokenChoice_SelectedIndexChanged);
            // 
            // TokenLabel
            // 
            TokenLabel.AutoSize = true;
            TokenLabel.Location = new Point(161, 55);
            TokenLabel.Name = "TokenLabel";
            TokenLabel.Size = new Size(63, 13);
            TokenLabel.TabIndex = 21;
            TokenLabel.Text = "";
            // 
            // DirectoryPreviewLabel
            // 
            DirectoryPreviewLabel.AutoSize = true;
            DirectoryPreviewLabel.Location = new Point(7, 95);
            DirectoryPreviewLabel.Name = "DirectoryPreviewLabel";
            DirectoryPreviewLabel.Size = new Size(48, 13);
            DirectoryPreviewLabel.TabIndex = 22;
            DirectoryPreviewLabel.Text = "";
            // 
            // directoryPreview
            // 
            directoryPreview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            directoryPreview.Location = new Point(10, 111);
            directoryPreview.Name = "directoryPreview";
            directoryPreview.ReadOnly = true;
            directoryPreview.Size = new Size(281, 20);
            directoryPreview.TabIndex = 4;
            // 
            // FtpActionSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Username);
            Controls.Add(directoryPreview);
            Controls.Add(Directory);
            Controls.Add(DirectoryPreviewLabel);
            Controls.Add(directoryToken);
            Controls.Add(TokenLabel);
            Controls.Add(EnsureUniqueCheckBox);
            Controls.Add(DirectoryLabel);
            Controls.Add(ManageButton);
            Controls.Add(UsernameLabel);
            Controls.Add(ServerPrefixLabel);
            Controls.Add(ServerLabel);
            Controls.Add(ServerBox);
            Name = "FtpActionSettings";
            Size = new Size(306, 377);
            Load += new EventHandler(FtpActionSettings_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
