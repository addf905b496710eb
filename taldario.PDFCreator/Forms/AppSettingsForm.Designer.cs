namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : System.Windows.Forms.Form
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppSettingsForm));
            this.moveDownButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.tab3RightButton = new System.Windows.Forms.Button();
            this.tab3LeftButton = new System.Windows.Forms.Button();
            this.tab3HiddenTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.headerLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.settingsTabControl = new taldario.Controls.TabControl.PiTabControl();
            this.tabPage1 = new taldario.Controls.TabControl.PiTabPage();
            this.tab1Panel4 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab1Panel3 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab1Panel3ComboBox = new System.Windows.Forms.ComboBox();
            this.tab1Panel3Label = new System.Windows.Forms.Label();
            this.tab1Panel2 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab1Panel2LinkLabel = new System.Windows.Forms.LinkLabel();
            this.tab1Panel2ComboBox = new System.Windows.Forms.ComboBox();
            this.tab1Panel2Button = new System.Windows.Forms.Button();
            this.tab1Panel2Label = new System.Windows.Forms.Label();
            this.tab1Panel2HiddenLabel = new System.Windows.Forms.Label();
            this.tab1Panel1 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab1Panel1Button = new System.Windows.Forms.Button();
            this.tab1Panel1ComboBox = new System.Windows.Forms.ComboBox();
            this.tab1Panel1Label = new System.Windows.Forms.Label();
            this.tabPage2 = new taldario.Controls.TabControl.PiTabPage();
            this.tab2Panel2 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab2Panel2ComboBox = new System.Windows.Forms.ComboBox();
            this.tab2HiddenComboBox = new System.Windows.Forms.ComboBox();
            this.tab2Panel1 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tabPage3 = new taldario.Controls.TabControl.PiTabPage();
            this.tab3Panel = new taldario.Controls.TitlePanel.TitlePanel();
            this.tabPage4 = new taldario.Controls.TabControl.PiTabPage();
            this.tab4Panel = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab4BottomRightButton = new System.Windows.Forms.Button();
            this.tab4TopRightButton = new System.Windows.Forms.Button();
            this.tab4TopLeftButton = new System.Windows.Forms.Button();
            this.tab4BottomLeftButton = new System.Windows.Forms.Button();
            this.tab4ListView = new System.Windows.Forms.ListView();
            this.tab4FirstColumn = new System.Windows.Forms.ColumnHeader();
            this.tab4SecondColumn = new System.Windows.Forms.ColumnHeader();
            this.tabPage5 = new taldario.Controls.TabControl.PiTabPage();
            this.tab5Panel3 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab5Panel3RightButton = new System.Windows.Forms.Button();
            this.tab5Panel3LeftButton = new System.Windows.Forms.Button();
            this.tab5Panel2 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab5Panel2LeftButton = new System.Windows.Forms.Button();
            this.tab5Panel2RightButton = new System.Windows.Forms.Button();
            this.tab5Panel1 = new taldario.Controls.TitlePanel.TitlePanel();
            this.tab5Panel1RightButton = new System.Windows.Forms.Button();
            this.tab5Panel1LeftButton = new System.Windows.Forms.Button();
            this.tab5Panel1ComboBox = new System.Windows.Forms.ComboBox();
            this.tab5Panel1Label = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bottomLeftButton = new System.Windows.Forms.Button();
            this.tab1Panel4RightButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.tab1Panel4LeftButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.tab2ListView = new taldario.PDFCreator.Controls.ListViewEx();
            this.tab2FirstColumn = new System.Windows.Forms.ColumnHeader();
            this.tab2SecondColumn = new System.Windows.Forms.ColumnHeader();
            this.tab2ThirdColumn = new System.Windows.Forms.ColumnHeader();
            this.tab2RightButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.tab2LeftButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.tab2MiddleButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.tab3ListView = new taldario.PDFCreator.Controls.ListViewEx();
            this.tab3FirstColumn = new System.Windows.Forms.ColumnHeader();
            this.tab3SecondColumn = new System.Windows.Forms.ColumnHeader();
            this.tab4OverlayLabel = new taldario.PDFCreator.Controls.OrientedTextLabel();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tab1Panel4.Content.SuspendLayout();
            this.tab1Panel3.Content.SuspendLayout();
            this.tab1Panel2.Content.SuspendLayout();
            this.tab1Panel1.Content.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tab2Panel2.Content.SuspendLayout();
            this.tab2Panel1.Content.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tab3Panel.Content.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tab4Panel.Content.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tab5Panel3.Content.SuspendLayout();
            this.tab5Panel2.Content.SuspendLayout();
            this.tab5Panel1.Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveDownButton
            // 
            this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.moveDownButton.Location = new System.Drawing.Point(10, 109);
            this.moveDownButton.Name = "";
            this.moveDownButton.Size = new System.Drawing.Size(29, 29);
            this.moveDownButton.TabIndex = 4;
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveRuleDown);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.moveUpButton.Location = new System.Drawing.Point(10, 74);
            this.moveUpButton.Name = "";
            this.moveUpButton.Size = new System.Drawing.Size(29, 29);
            this.moveUpButton.TabIndex = 3;
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveRuleUp);
            // 
            // tab3RightButton
            // 
            this.tab3RightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tab3RightButton.Location = new System.Drawing.Point(166, 9);
            this.tab3RightButton.Name = "";
            this.tab3RightButton.Size = new System.Drawing.Size(115, 29);
            this.tab3RightButton.TabIndex = 7;
            this.tab3RightButton.Tag = "";
            this.tab3RightButton.Text = "";
            this.tab3RightButton.UseVisualStyleBackColor = true;
            this.tab3RightButton.Click += new System.EventHandler(this.RemoveTitleReplacement);
            // 
            // tab3LeftButton
            // 
            this.tab3LeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tab3LeftButton.Location = new System.Drawing.Point(45, 9);
            this.tab3LeftButton.Name = "";
            this.tab3LeftButton.Size = new System.Drawing.Size(115, 29);
            this.tab3LeftButton.TabIndex = 6;
            this.tab3LeftButton.Tag = "";
            this.tab3LeftButton.Text = "";
            this.tab3LeftButton.UseVisualStyleBackColor = true;
            this.tab3LeftButton.Click += new System.EventHandler(this.AddTitleReplacement);
            // 
            // tab3HiddenTextBox
            // 
            this.tab3HiddenTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.tab3HiddenTextBox.Location = new System.Drawing.Point(299, 15);
            this.tab3HiddenTextBox.Name = "";
            this.tab3HiddenTextBox.Size = new System.Drawing.Size(133, 20);
            this.tab3HiddenTextBox.TabIndex = 4;
            this.tab3HiddenTextBox.Visible = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(431, 495);
            this.okButton.Name = "";
            this.okButton.Size = new System.Drawing.Size(146, 46);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.NoOp_EventHandler);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(583, 495);
            this.cancelButton.Name = "";
            this.cancelButton.Size = new System.Drawing.Size(146, 46);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.headerLabel.Location = new System.Drawing.Point(72, 22);
            this.headerLabel.Name = "";
            this.headerLabel.Size = new System.Drawing.Size(184, 26);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "";
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Controls.Add(this.headerPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "";
            this.headerPanel.Size = new System.Drawing.Size(741, 64);
            this.headerPanel.TabIndex = 15;
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = global::taldario.PDFCreator.Properties.Resources.AppLogo;
            this.headerPictureBox.Location = new System.Drawing.Point(21, 9);
            this.headerPictureBox.Name = "";
            this.headerPictureBox.Size = new System.Drawing.Size(45, 45);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.headerPictureBox.TabIndex = 19;
            this.headerPictureBox.TabStop = false;
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsTabControl.BackColor = System.Drawing.Color.White;
            this.settingsTabControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.settingsTabControl.ItemSize = new System.Drawing.Size(150, 60);
            this.settingsTabControl.ItemTextColor = System.Drawing.Color.Black;
            this.settingsTabControl.Location = new System.Drawing.Point(0, 75);
            this.settingsTabControl.Name = "";
            this.settingsTabControl.Size = new System.Drawing.Size(741, 414);
            this.settingsTabControl.TabIndex = 1;
            this.settingsTabControl.TabPages.Add(this.tabPage1);
            this.settingsTabControl.TabPages.Add(this.tabPage2);
            this.settingsTabControl.TabPages.Add(this.tabPage3);
            this.settingsTabControl.TabPages.Add(this.tabPage4);
            this.settingsTabControl.TabPages.Add(this.tabPage5);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.tab1Panel4);
            this.tabPage1.Controls.Add(this.tab1Panel3);
            this.tabPage1.Controls.Add(this.tab1Panel2);
            this.tabPage1.Controls.Add(this.tab1Panel1);
            this.tabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "";
            this.tabPage1.Size = new System.Drawing.Size(569, 392);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "";
            // 
            // tab1Panel4
            // 
            // 
            // tab1Panel4.Content
            // 
            this.tab1Panel4.Content.Controls.Add(this.tab1Panel4RightButton);
            this.tab1Panel4.Content.Controls.Add(this.tab1Panel4LeftButton);
            this.tab1Panel4.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1Panel4.Content.Location = new System.Drawing.Point(0, 0);
            this.tab1Panel4.Content.Name = "";
            this.tab1Panel4.Content.Size = new System.Drawing.Size(374, 58);
            this.tab1Panel4.Content.TabIndex = 0;
            this.tab1Panel4.Location = new System.Drawing.Point(17, 300);
            this.tab1Panel4.Name = "";
            this.tab1Panel4.Size = new System.Drawing.Size(374, 89);
            this.tab1Panel4.TabIndex = 4;
            this.tab1Panel4.Text = "";
            this.tab1Panel4.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab1Panel3
            // 
            // 
            // tab1Panel3.Content
            // 
            this.tab1Panel3.Content.Controls.Add(this.tab1Panel3ComboBox);
            this.tab1Panel3.Content.Controls.Add(this.tab1Panel3Label);
            this.tab1Panel3.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1Panel3.Content.Location = new System.Drawing.Point(0, 0);
            this.tab1Panel3.Content.Name = "";
            this.tab1Panel3.Content.Size = new System.Drawing.Size(374, 61);
            this.tab1Panel3.Content.TabIndex = 0;
            this.tab1Panel3.Location = new System.Drawing.Point(17, 212);
            this.tab1Panel3.Name = "";
            this.tab1Panel3.Size = new System.Drawing.Size(374, 92);
            this.tab1Panel3.TabIndex = 3;
            this.tab1Panel3.Text = "";
            this.tab1Panel3.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab1Panel3ComboBox
            // 
            this.tab1Panel3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tab1Panel3ComboBox.FormattingEnabled = true;
            this.tab1Panel3ComboBox.Items.AddRange(new object[] {
            "",
            ""});
            this.tab1Panel3ComboBox.Location = new System.Drawing.Point(7, 24);
            this.tab1Panel3ComboBox.Name = "";
            this.tab1Panel3ComboBox.Size = new System.Drawing.Size(99, 21);
            this.tab1Panel3ComboBox.TabIndex = 1;
            // 
            // tab1Panel3Label
            // 
            this.tab1Panel3Label.AutoSize = true;
            this.tab1Panel3Label.BackColor = System.Drawing.Color.Transparent;
            this.tab1Panel3Label.Location = new System.Drawing.Point(4, 8);
            this.tab1Panel3Label.Name = "";
            this.tab1Panel3Label.Size = new System.Drawing.Size(317, 13);
            this.tab1Panel3Label.TabIndex = 0;
            this.tab1Panel3Label.Text = "";
            // 
            // tab1Panel2
            // 
            // 
            // tab1Panel2.Content
            // 
            this.tab1Panel2.Content.Controls.Add(this.tab1Panel2LinkLabel);
            this.tab1Panel2.Content.Controls.Add(this.tab1Panel2ComboBox);
            this.tab1Panel2.Content.Controls.Add(this.tab1Panel2Button);
            this.tab1Panel2.Content.Controls.Add(this.tab1Panel2Label);
            this.tab1Panel2.Content.Controls.Add(this.tab1Panel2HiddenLabel);
            this.tab1Panel2.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1Panel2.Content.Location = new System.Drawing.Point(0, 0);
            this.tab1Panel2.Content.Name = "";
            this.tab1Panel2.Content.Size = new System.Drawing.Size(374, 89);
            this.tab1Panel2.Content.TabIndex = 0;
            this.tab1Panel2.Location = new System.Drawing.Point(17, 94);
            this.tab1Panel2.Name = "";
            this.tab1Panel2.Size = new System.Drawing.Size(374, 120);
            this.tab1Panel2.TabIndex = 2;
            this.tab1Panel2.Text = "";
            this.tab1Panel2.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab1Panel2LinkLabel
            // 
            this.tab1Panel2LinkLabel.AutoSize = true;
            this.tab1Panel2LinkLabel.Location = new System.Drawing.Point(3, 63);
            this.tab1Panel2LinkLabel.Name = "";
            this.tab1Panel2LinkLabel.Size = new System.Drawing.Size(340, 13);
            this.tab1Panel2LinkLabel.TabIndex = 3;
            this.tab1Panel2LinkLabel.TabStop = true;
            this.tab1Panel2LinkLabel.Text = "";
            this.tab1Panel2LinkLabel.Visible = false;
            this.tab1Panel2LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDonationString_LinkClicked);
            // 
            // tab1Panel2ComboBox
            // 
            this.tab1Panel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tab1Panel2ComboBox.FormattingEnabled = true;
            this.tab1Panel2ComboBox.ItemHeight = 13;
            this.tab1Panel2ComboBox.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.tab1Panel2ComboBox.Location = new System.Drawing.Point(6, 23);
            this.tab1Panel2ComboBox.Name = "";
            this.tab1Panel2ComboBox.Size = new System.Drawing.Size(184, 21);
            this.tab1Panel2ComboBox.TabIndex = 1;
            // 
            // tab1Panel2Button
            // 
            this.tab1Panel2Button.Location = new System.Drawing.Point(196, 23);
            this.tab1Panel2Button.Name = "";
            this.tab1Panel2Button.Size = new System.Drawing.Size(102, 21);
            this.tab1Panel2Button.TabIndex = 2;
            this.tab1Panel2Button.Text = "";
            this.tab1Panel2Button.UseVisualStyleBackColor = true;
            this.tab1Panel2Button.Click += new System.EventHandler(this.NoOp_EventHandler);
            // 
            // tab1Panel2Label
            // 
            this.tab1Panel2Label.AutoSize = true;
            this.tab1Panel2Label.BackColor = System.Drawing.Color.Transparent;
            this.tab1Panel2Label.Location = new System.Drawing.Point(3, 7);
            this.tab1Panel2Label.Name = "";
            this.tab1Panel2Label.Size = new System.Drawing.Size(97, 13);
            this.tab1Panel2Label.TabIndex = 0;
            this.tab1Panel2Label.Text = "";
            // 
            // tab1Panel2HiddenLabel
            // 
            this.tab1Panel2HiddenLabel.AutoSize = true;
            this.tab1Panel2HiddenLabel.Location = new System.Drawing.Point(3, 47);
            this.tab1Panel2HiddenLabel.Name = "";
            this.tab1Panel2HiddenLabel.Size = new System.Drawing.Size(153, 13);
            this.tab1Panel2HiddenLabel.TabIndex = 5;
            this.tab1Panel2HiddenLabel.Text = "";
            this.tab1Panel2HiddenLabel.Visible = false;
            // 
            // tab1Panel1
            // 
            // 
            // tab1Panel1.Content
            // 
            this.tab1Panel1.Content.Controls.Add(this.tab1Panel1Button);
            this.tab1Panel1.Content.Controls.Add(this.tab1Panel1ComboBox);
            this.tab1Panel1.Content.Controls.Add(this.tab1Panel1Label);
            this.tab1Panel1.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1Panel1.Content.Location = new System.Drawing.Point(0, 0);
            this.tab1Panel1.Content.Name = "";
            this.tab1Panel1.Content.Size = new System.Drawing.Size(374, 55);
            this.tab1Panel1.Content.TabIndex = 2;
            this.tab1Panel1.Location = new System.Drawing.Point(17, 9);
            this.tab1Panel1.Name = "";
            this.tab1Panel1.Size = new System.Drawing.Size(374, 86);
            this.tab1Panel1.TabIndex = 1;
            this.tab1Panel1.Text = "";
            this.tab1Panel1.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab1Panel1Button
            // 
            this.tab1Panel1Button.Location = new System.Drawing.Point(196, 22);
            this.tab1Panel1Button.Name = "";
            this.tab1Panel1Button.Size = new System.Drawing.Size(102, 21);
            this.tab1Panel1Button.TabIndex = 2;
            this.tab1Panel1Button.Text = "";
            this.tab1Panel1Button.UseVisualStyleBackColor = true;
            this.tab1Panel1Button.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // tab1Panel1ComboBox
            // 
            this.tab1Panel1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tab1Panel1ComboBox.FormattingEnabled = true;
            this.tab1Panel1ComboBox.Location = new System.Drawing.Point(6, 23);
            this.tab1Panel1ComboBox.Name = "";
            this.tab1Panel1ComboBox.Size = new System.Drawing.Size(184, 21);
            this.tab1Panel1ComboBox.TabIndex = 1;
            // 
            // tab1Panel1Label
            // 
            this.tab1Panel1Label.AutoSize = true;
            this.tab1Panel1Label.BackColor = System.Drawing.Color.Transparent;
            this.tab1Panel1Label.Location = new System.Drawing.Point(4, 7);
            this.tab1Panel1Label.Name = "";
            this.tab1Panel1Label.Size = new System.Drawing.Size(192, 13);
            this.tab1Panel1Label.TabIndex = 0;
            this.tab1Panel1Label.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.tab2Panel2);
            this.tabPage2.Controls.Add(this.tab2HiddenComboBox);
            this.tabPage2.Controls.Add(this.tab2Panel1);
            this.tabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage2.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "";
            this.tabPage2.Size = new System.Drawing.Size(569, 392);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "";
            // 
            // tab2Panel2
            // 
            this.tab2Panel2.AutoSize = true;
            // 
            // tab2Panel2.Content
            // 
            this.tab2Panel2.Content.Controls.Add(this.tab2Panel2ComboBox);
            this.tab2Panel2.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab2Panel2.Content.Location = new System.Drawing.Point(0, 0);
            this.tab2Panel2.Content.Name = "";
            this.tab2Panel2.Content.Size = new System.Drawing.Size(446, 93);
            this.tab2Panel2.Content.TabIndex = 0;
            this.tab2Panel2.Location = new System.Drawing.Point(17, 238);
            this.tab2Panel2.Name = "";
            this.tab2Panel2.Size = new System.Drawing.Size(446, 124);
            this.tab2Panel2.TabIndex = 2;
            this.tab2Panel2.Text = "";
            this.tab2Panel2.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab2Panel2ComboBox
            // 
            this.tab2Panel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tab2Panel2ComboBox.FormattingEnabled = true;
            this.tab2Panel2ComboBox.ItemHeight = 13;
            this.tab2Panel2ComboBox.Location = new System.Drawing.Point(3, 8);
            this.tab2Panel2ComboBox.Name = "";
            this.tab2Panel2ComboBox.Size = new System.Drawing.Size(193, 21);
            this.tab2Panel2ComboBox.TabIndex = 0;
            this.tab2Panel2ComboBox.SelectedIndexChanged += new System.EventHandler(this.lvInstalledTTProfiles_SelectedIndexChanged);
            // 
            // tab2HiddenComboBox
            // 
            this.tab2HiddenComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tab2HiddenComboBox.FormattingEnabled = true;
            this.tab2HiddenComboBox.Location = new System.Drawing.Point(298, 9);
            this.tab2HiddenComboBox.Name = "";
            this.tab2HiddenComboBox.Size = new System.Drawing.Size(227, 21);
            this.tab2HiddenComboBox.TabIndex = 17;
            this.tab2HiddenComboBox.Visible = false;
            // 
            // tab2Panel1
            // 
            // 
            // tab2Panel1.Content
            // 
            this.tab2Panel1.Content.Controls.Add(this.tab2ListView);
            this.tab2Panel1.Content.Controls.Add(this.tab2RightButton);
            this.tab2Panel1.Content.Controls.Add(this.tab2LeftButton);
            this.tab2Panel1.Content.Controls.Add(this.tab2MiddleButton);
            this.tab2Panel1.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab2Panel1.Content.Location = new System.Drawing.Point(0, 0);
            this.tab2Panel1.Content.Name = "";
            this.tab2Panel1.Content.Size = new System.Drawing.Size(446, 208);
            this.tab2Panel1.Content.TabIndex = 0;
            this.tab2Panel1.Location = new System.Drawing.Point(17, 9);
            this.tab2Panel1.Name = "";
            this.tab2Panel1.Size = new System.Drawing.Size(446, 239);
            this.tab2Panel1.TabIndex = 1;
            this.tab2Panel1.Text = "";
            this.tab2Panel1.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.tab3Panel);
            this.tabPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage3.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "";
            this.tabPage3.Size = new System.Drawing.Size(569, 392);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "";
            // 
            // tab3Panel
            // 
            this.tab3Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tab3Panel.Content
            // 
            this.tab3Panel.Content.Controls.Add(this.moveDownButton);
            this.tab3Panel.Content.Controls.Add(this.moveUpButton);
            this.tab3Panel.Content.Controls.Add(this.tab3ListView);
            this.tab3Panel.Content.Controls.Add(this.tab3RightButton);
            this.tab3Panel.Content.Controls.Add(this.tab3LeftButton);
            this.tab3Panel.Content.Controls.Add(this.tab3HiddenTextBox);
            this.tab3Panel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab3Panel.Content.Location = new System.Drawing.Point(0, 0);
            this.tab3Panel.Content.Name = "";
            this.tab3Panel.Content.Size = new System.Drawing.Size(485, 321);
            this.tab3Panel.Content.TabIndex = 0;
            this.tab3Panel.Location = new System.Drawing.Point(13, 9);
            this.tab3Panel.Name = "";
            this.tab3Panel.Size = new System.Drawing.Size(485, 352);
            this.tab3Panel.TabIndex = 1;
            this.tab3Panel.Text = "";
            this.tab3Panel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.tab4Panel);
            this.tabPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage4.Image = global::taldario.PDFCreator.Properties.Resources.TabPageIcon;
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "";
            this.tabPage4.Size = new System.Drawing.Size(569, 392);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "";
            // 
            // tab4Panel
            // 
            // 
            // tab4Panel.Content
            // 
            this.tab4Panel.Content.Controls.Add(this.tab4OverlayLabel);
            this.tab4Panel.Content.Controls.Add(this.tab4BottomRightButton);
            this.tab4Panel.Content.Controls.Add(this.tab4TopRightButton);
            this.tab4Panel.Content.Controls.Add(this.tab4TopLeftButton);
            this.tab4Panel.Content.Controls.Add(this.tab4BottomLeftButton);
            this.tab4Panel.Content.Controls.Add(this.tab4ListView);
            this.tab4Panel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab4Panel.Content.Location = new System.Drawing.Point(0, 0);
            this.tab4Panel.Content.Name = "";
            this.tab4Panel.Content.Size = new System.Drawing.Size(485, 321);
            this.tab4Panel.Content.TabIndex = 2;
            this.tab4Panel.Location = new System.Drawing.Point(13, 9);
            this.tab4Panel.Name = "";
            this.tab4Panel.Size = new System.Drawing.Size(485, 352);
            this.tab4Panel.TabIndex = 0;
            this.tab4Panel.Text = "";
            this.tab4Panel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab4BottomRightButton
            // 
            this.tab4BottomRightButton.Enabled = false;
            this.tab4BottomRightButton.Location = new System.Drawing.Point(215, 216);
            this.tab4BottomRightButton.Name = "";
            this.tab4BottomRightButton.Size = new System.Drawing.Size(167, 38);
            this.tab4BottomRightButton.TabIndex = 5;
            this.tab4BottomRightButton.Text = "";
            this.tab4BottomRightButton.UseVisualStyleBackColor = true;
            this.tab4BottomRightButton.Click += new System.EventHandler(this.cleanApiKeysAndServicesButton_Click);
            // 
            // tab4TopRightButton
            // 
            this.tab4TopRightButton.Enabled = false;
            this.tab4TopRightButton.Location = new System.Drawing.Point(215, 172);
            this.tab4TopRightButton.Name = "";
            this.tab4TopRightButton.Size = new System.Drawing.Size(167, 38);
            this.tab4TopRightButton.TabIndex = 4;
            this.tab4TopRightButton.Text = "";
            this.tab4TopRightButton.UseVisualStyleBackColor = true;
            this.tab4TopRightButton.Click += new System.EventHandler(this.RemoveApiKeyButton_Click);
            // 
            // tab4TopLeftButton
            // 
            this.tab4TopLeftButton.Enabled = false;
            this.tab4TopLeftButton.Location = new System.Drawing.Point(3, 172);
            this.tab4TopLeftButton.Name = "";
            this.tab4TopLeftButton.Size = new System.Drawing.Size(167, 38);
            this.tab4TopLeftButton.TabIndex = 3;
            this.tab4TopLeftButton.Text = "";
            this.tab4TopLeftButton.UseVisualStyleBackColor = true;
            this.tab4TopLeftButton.Click += new System.EventHandler(this.AddApiKeyButton_Click);
            // 
            // tab4BottomLeftButton
            // 
            this.tab4BottomLeftButton.Enabled = false;
            this.tab4BottomLeftButton.Location = new System.Drawing.Point(3, 216);
            this.tab4BottomLeftButton.Name = "";
            this.tab4BottomLeftButton.Size = new System.Drawing.Size(167, 38);
            this.tab4BottomLeftButton.TabIndex = 2;
            this.tab4BottomLeftButton.Text = "";
            this.tab4BottomLeftButton.UseVisualStyleBackColor = true;
            this.tab4BottomLeftButton.Click += new System.EventHandler(this.ApiAccessesView_DoubleClick);
            // 
            // tab4ListView
            // 
            this.tab4ListView.AllowColumnReorder = true;
            this.tab4ListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab4ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tab4FirstColumn,
            this.tab4SecondColumn});
            this.tab4ListView.Enabled = false;
            this.tab4ListView.FullRowSelect = true;
            this.tab4ListView.GridLines = true;
            this.tab4ListView.HideSelection = false;
            this.tab4ListView.Location = new System.Drawing.Point(3, 2);
            this.tab4ListView.MultiSelect = false;
            this.tab4ListView.Name = "";
            this.tab4ListView.Size = new System.Drawing.Size(379, 145);
            this.tab4ListView.TabIndex = 1;
            this.tab4ListView.UseCompatibleStateImageBehavior = false;
            this.tab4ListView.View = System.Windows.Forms.View.Details;
            this.tab4ListView.SelectedIndexChanged += new System.EventHandler(this.apiAccessesView_SelectedIndexChanged);
            // 
            // tab4FirstColumn
            // 
            this.tab4FirstColumn.Text = "";
            this.tab4FirstColumn.Width = 86;
            // 
            // tab4SecondColumn
            // 
            this.tab4SecondColumn.Text = "";
            this.tab4SecondColumn.Width = 286;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.tab5Panel3);
            this.tabPage5.Controls.Add(this.tab5Panel2);
            this.tabPage5.Controls.Add(this.tab5Panel1);
            this.tabPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage5.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.tabPage5.Location = new System.Drawing.Point(0, 0);
            this.tabPage5.Name = "";
            this.tabPage5.Size = new System.Drawing.Size(569, 392);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "";
            // 
            // tab5Panel3
            // 
            // 
            // tab5Panel3.Content
            // 
            this.tab5Panel3.Content.Controls.Add(this.tab5Panel3RightButton);
            this.tab5Panel3.Content.Controls.Add(this.tab5Panel3LeftButton);
            this.tab5Panel3.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab5Panel3.Content.Location = new System.Drawing.Point(0, 0);
            this.tab5Panel3.Content.Name = "";
            this.tab5Panel3.Content.Size = new System.Drawing.Size(423, 80);
            this.tab5Panel3.Content.TabIndex = 2;
            this.tab5Panel3.Location = new System.Drawing.Point(17, 242);
            this.tab5Panel3.Name = "";
            this.tab5Panel3.Size = new System.Drawing.Size(423, 111);
            this.tab5Panel3.TabIndex = 19;
            this.tab5Panel3.Text = "";
            this.tab5Panel3.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab5Panel3RightButton
            // 
            this.tab5Panel3RightButton.Location = new System.Drawing.Point(189, 15);
            this.tab5Panel3RightButton.Name = "";
            this.tab5Panel3RightButton.Size = new System.Drawing.Size(164, 46);
            this.tab5Panel3RightButton.TabIndex = 2;
            this.tab5Panel3RightButton.Text = "";
            this.tab5Panel3RightButton.UseVisualStyleBackColor = true;
            this.tab5Panel3RightButton.Click += new System.EventHandler(this.LoadSettingsButton_Click);
            // 
            // tab5Panel3LeftButton
            // 
            this.tab5Panel3LeftButton.Location = new System.Drawing.Point(18, 15);
            this.tab5Panel3LeftButton.Name = "";
            this.tab5Panel3LeftButton.Size = new System.Drawing.Size(164, 46);
            this.tab5Panel3LeftButton.TabIndex = 1;
            this.tab5Panel3LeftButton.Text = "";
            this.tab5Panel3LeftButton.UseVisualStyleBackColor = true;
            this.tab5Panel3LeftButton.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tab5Panel2
            // 
            // 
            // tab5Panel2.Content
            // 
            this.tab5Panel2.Content.Controls.Add(this.tab5Panel2LeftButton);
            this.tab5Panel2.Content.Controls.Add(this.tab5Panel2RightButton);
            this.tab5Panel2.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab5Panel2.Content.Location = new System.Drawing.Point(0, 0);
            this.tab5Panel2.Content.Name = "";
            this.tab5Panel2.Content.Size = new System.Drawing.Size(423, 73);
            this.tab5Panel2.Content.TabIndex = 2;
            this.tab5Panel2.Location = new System.Drawing.Point(17, 132);
            this.tab5Panel2.Name = "";
            this.tab5Panel2.Size = new System.Drawing.Size(423, 104);
            this.tab5Panel2.TabIndex = 18;
            this.tab5Panel2.Text = "";
            this.tab5Panel2.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab5Panel2LeftButton
            // 
            this.tab5Panel2LeftButton.Location = new System.Drawing.Point(19, 12);
            this.tab5Panel2LeftButton.Name = "";
            this.tab5Panel2LeftButton.Size = new System.Drawing.Size(164, 46);
            this.tab5Panel2LeftButton.TabIndex = 1;
            this.tab5Panel2LeftButton.Text = "";
            this.tab5Panel2LeftButton.UseVisualStyleBackColor = true;
            this.tab5Panel2LeftButton.Click += new System.EventHandler(this.PrintTestPageButton_Click);
            // 
            // tab5Panel2RightButton
            // 
            this.tab5Panel2RightButton.Location = new System.Drawing.Point(189, 12);
            this.tab5Panel2RightButton.Name = "";
            this.tab5Panel2RightButton.Size = new System.Drawing.Size(164, 46);
            this.tab5Panel2RightButton.TabIndex = 2;
            this.tab5Panel2RightButton.Text = "";
            this.tab5Panel2RightButton.UseVisualStyleBackColor = true;
            this.tab5Panel2RightButton.Click += new System.EventHandler(this.PrintPrinterTestPageButton_Click);
            // 
            // tab5Panel1
            // 
            // 
            // tab5Panel1.Content
            // 
            this.tab5Panel1.Content.Controls.Add(this.tab5Panel1RightButton);
            this.tab5Panel1.Content.Controls.Add(this.tab5Panel1LeftButton);
            this.tab5Panel1.Content.Controls.Add(this.tab5Panel1ComboBox);
            this.tab5Panel1.Content.Controls.Add(this.tab5Panel1Label);
            this.tab5Panel1.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab5Panel1.Content.Location = new System.Drawing.Point(0, 0);
            this.tab5Panel1.Content.Name = "";
            this.tab5Panel1.Content.Size = new System.Drawing.Size(423, 86);
            this.tab5Panel1.Content.TabIndex = 2;
            this.tab5Panel1.Location = new System.Drawing.Point(17, 9);
            this.tab5Panel1.Name = "";
            this.tab5Panel1.Size = new System.Drawing.Size(423, 117);
            this.tab5Panel1.TabIndex = 17;
            this.tab5Panel1.Text = "";
            this.tab5Panel1.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // tab5Panel1RightButton
            // 
            this.tab5Panel1RightButton.Location = new System.Drawing.Point(189, 53);
            this.tab5Panel1RightButton.Name = "";
            this.tab5Panel1RightButton.Size = new System.Drawing.Size(164, 21);
            this.tab5Panel1RightButton.TabIndex = 3;
            this.tab5Panel1RightButton.Text = "";
            this.tab5Panel1RightButton.UseVisualStyleBackColor = true;
            this.tab5Panel1RightButton.Click += new System.EventHandler(this.ClearLogButton_Click);
            // 
            // tab5Panel1LeftButton
            // 
            this.tab5Panel1LeftButton.Location = new System.Drawing.Point(19, 53);
            this.tab5Panel1LeftButton.Name = "";
            this.tab5Panel1LeftButton.Size = new System.Drawing.Size(163, 21);
            this.tab5Panel1LeftButton.TabIndex = 2;
            this.tab5Panel1LeftButton.Text = "";
            this.tab5Panel1LeftButton.UseVisualStyleBackColor = true;
            this.tab5Panel1LeftButton.Click += new System.EventHandler(this.btnOpenLogFile_Click);
            // 
            // tab5Panel1ComboBox
            // 
            this.tab5Panel1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tab5Panel1ComboBox.FormattingEnabled = true;
            this.tab5Panel1ComboBox.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.tab5Panel1ComboBox.Location = new System.Drawing.Point(19, 26);
            this.tab5Panel1ComboBox.Name = "";
            this.tab5Panel1ComboBox.Size = new System.Drawing.Size(163, 21);
            this.tab5Panel1ComboBox.TabIndex = 1;
            this.tab5Panel1ComboBox.SelectedIndexChanged += new System.EventHandler(this.LoggingLevelComboBox_SelectedIndexChanged);
            // 
            // tab5Panel1Label
            // 
            this.tab5Panel1Label.AutoSize = true;
            this.tab5Panel1Label.BackColor = System.Drawing.Color.Transparent;
            this.tab5Panel1Label.Location = new System.Drawing.Point(16, 10);
            this.tab5Panel1Label.Name = "";
            this.tab5Panel1Label.Size = new System.Drawing.Size(68, 13);
            this.tab5Panel1Label.TabIndex = 1;
            this.tab5Panel1Label.Text = "";
            // 
            // bottomLeftButton
            // 
            this.bottomLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomLeftButton.Location = new System.Drawing.Point(9, 495);
            this.bottomLeftButton.Name = "";
            this.bottomLeftButton.Size = new System.Drawing.Size(146, 46);
            this.bottomLeftButton.TabIndex = 4;
            this.bottomLeftButton.Text = "";
            this.bottomLeftButton.UseVisualStyleBackColor = true;
            this.bottomLeftButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // tab1Panel4RightButton
            // 
            this.tab1Panel4RightButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tab1Panel4RightButton.Location = new System.Drawing.Point(155, 8);
            this.tab1Panel4RightButton.Name = "";
            this.tab1Panel4RightButton.Size = new System.Drawing.Size(143, 38);
            this.tab1Panel4RightButton.TabIndex = 2;
            this.tab1Panel4RightButton.Text = "";
            this.tab1Panel4RightButton.UseVisualStyleBackColor = true;
            this.tab1Panel4RightButton.Click += new System.EventHandler(this.btnImageViewerSearch_Click);
            // 
            // tab1Panel4LeftButton
            // 
            this.tab1Panel4LeftButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tab1Panel4LeftButton.Location = new System.Drawing.Point(6, 8);
            this.tab1Panel4LeftButton.Name = "";
            this.tab1Panel4LeftButton.Size = new System.Drawing.Size(143, 38);
            this.tab1Panel4LeftButton.TabIndex = 1;
            this.tab1Panel4LeftButton.Text = "";
            this.tab1Panel4LeftButton.UseVisualStyleBackColor = true;
            this.tab1Panel4LeftButton.Click += new System.EventHandler(this.btnImageViewerDefault_Click);
            // 
            // tab2ListView
            // 
            this.tab2ListView.AllowColumnReorder = true;
            this.tab2ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tab2FirstColumn,
            this.tab2SecondColumn,
            this.tab2ThirdColumn});
            this.tab2ListView.DoubleClickActivation = false;
            this.tab2ListView.FullRowSelect = true;
            this.tab2ListView.GridLines = true;
            this.tab2ListView.HideSelection = false;
            this.tab2ListView.Location = new System.Drawing.Point(3, 2);
            this.tab2ListView.MultiSelect = false;
            this.tab2ListView.Name = "";
            this.tab2ListView.Size = new System.Drawing.Size(432, 144);
            this.tab2ListView.TabIndex = 1;
            this.tab2ListView.UseCompatibleStateImageBehavior = false;
            this.tab2ListView.View = System.Windows.Forms.View.Details;
            this.tab2ListView.SubItemClicked += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEventArgs>(this.ListView2SubItemLabelEdited);
            this.tab2ListView.SubItemEndEditing += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEndEditingEventArgs>(this.ListView2SubItemEndEditing);
            this.tab2ListView.SelectedIndexChanged += new System.EventHandler(this.ListViewCustomTitleSelectedIndexChanged);
            // 
            // tab2FirstColumn
            // 
            this.tab2FirstColumn.Text = "";
            this.tab2FirstColumn.Width = 114;
            // 
            // tab2SecondColumn
            // 
            this.tab2SecondColumn.Text = "";
            this.tab2SecondColumn.Width = 100;
            // 
            // tab2ThirdColumn
            // 
            this.tab2ThirdColumn.Text = "";
            this.tab2ThirdColumn.Width = 263;
            // 
            // tab2RightButton
            // 
            this.tab2RightButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tab2RightButton.Location = new System.Drawing.Point(295, 152);
            this.tab2RightButton.Name = "";
            this.tab2RightButton.Size = new System.Drawing.Size(140, 34);
            this.tab2RightButton.TabIndex = 4;
            this.tab2RightButton.Text = "";
            this.tab2RightButton.UseVisualStyleBackColor = true;
            this.tab2RightButton.Click += new System.EventHandler(this.DeletePrinterButton_Click);
            // 
            // tab2LeftButton
            // 
            this.tab2LeftButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tab2LeftButton.Location = new System.Drawing.Point(3, 152);
            this.tab2LeftButton.Name = "";
            this.tab2LeftButton.Size = new System.Drawing.Size(140, 34);
            this.tab2LeftButton.TabIndex = 2;
            this.tab2LeftButton.Text = "";
            this.tab2LeftButton.UseVisualStyleBackColor = true;
            this.tab2LeftButton.Click += new System.EventHandler(this.AddPrinter);
            // 
            // tab2MiddleButton
            // 
            this.tab2MiddleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tab2MiddleButton.Location = new System.Drawing.Point(149, 152);
            this.tab2MiddleButton.Name = "";
            this.tab2MiddleButton.Size = new System.Drawing.Size(140, 34);
            this.tab2MiddleButton.TabIndex = 3;
            this.tab2MiddleButton.Text = "";
            this.tab2MiddleButton.UseVisualStyleBackColor = true;
            this.tab2MiddleButton.Click += new System.EventHandler(this.RenamePrinterButton_Click);
            // 
            // tab3ListView
            // 
            this.tab3ListView.AllowColumnReorder = true;
            this.tab3ListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab3ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tab3FirstColumn,
            this.tab3SecondColumn});
            this.tab3ListView.DoubleClickActivation = false;
            this.tab3ListView.FullRowSelect = true;
            this.tab3ListView.GridLines = true;
            this.tab3ListView.HideSelection = false;
            this.tab3ListView.Location = new System.Drawing.Point(45, 44);
            this.tab3ListView.MultiSelect = false;
            this.tab3ListView.Name = "";
            this.tab3ListView.Size = new System.Drawing.Size(316, 260);
            this.tab3ListView.TabIndex = 5;
            this.tab3ListView.UseCompatibleStateImageBehavior = false;
            this.tab3ListView.View = System.Windows.Forms.View.Details;
            this.tab3ListView.SubItemClicked += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEventArgs>(this.LVSubItemList_SubItemClicked);
            this.tab3ListView.SubItemEndEditing += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEndEditingEventArgs>(this.ListView1_SubItemEditEnd);
            this.tab3ListView.SelectedIndexChanged += new System.EventHandler(this.TitleReplacementsListView_SelectedIndexChanged);
            this.tab3ListView.Leave += new System.EventHandler(this.NoOp_EventHandler);
            this.tab3ListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            // 
            // tab3FirstColumn
            // 
            this.tab3FirstColumn.Text = "";
            this.tab3FirstColumn.Width = 153;
            // 
            // tab3SecondColumn
            // 
            this.tab3SecondColumn.Text = "";
            this.tab3SecondColumn.Width = 157;
            // 
            // tab4OverlayLabel
            // 
            this.tab4OverlayLabel.BackColor = System.Drawing.Color.Transparent;
            this.tab4OverlayLabel.Font = new System.Drawing.Font("", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab4OverlayLabel.ForeColor = System.Drawing.Color.Gray;
            this.tab4OverlayLabel.Location = new System.Drawing.Point(40, -28);
            this.tab4OverlayLabel.Name = "";
            this.tab4OverlayLabel.RotationAngle = -45D;
            this.tab4OverlayLabel.Size = new System.Drawing.Size(300, 300);
            this.tab4OverlayLabel.TabIndex = 6;
            this.tab4OverlayLabel.Text = "";
            this.tab4OverlayLabel.TextDirection = taldario.PDFCreator.Controls.Direction.Clockwise;
            this.tab4OverlayLabel.TextOrientation = taldario.PDFCreator.Controls.Orientation.Rotate;
            // 
            // AppSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(741, 553);
            this.Controls.Add(this.bottomLeftButton);
            this.Controls.Add(this.settingsTabControl);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(725, 423);
            this.Name = "";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.LanguageChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AppSettingsForm_KeyDown);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tab1Panel4.Content.ResumeLayout(false);
            this.tab1Panel3.Content.ResumeLayout(false);
            this.tab1Panel3.Content.PerformLayout();
            this.tab1Panel2.Content.ResumeLayout(false);
            this.tab1Panel2.Content.PerformLayout();
            this.tab1Panel1.Content.ResumeLayout(false);
            this.tab1Panel1.Content.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tab2Panel2.Content.ResumeLayout(false);
            this.tab2Panel1.Content.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tab3Panel.Content.ResumeLayout(false);
            this.tab3Panel.Content.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tab4Panel.Content.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tab5Panel3.Content.ResumeLayout(false);
            this.tab5Panel2.Content.ResumeLayout(false);
            this.tab5Panel1.Content.ResumeLayout(false);
            this.tab5Panel1.Content.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button tab3RightButton;
        private System.Windows.Forms.Button tab3LeftButton;
        private System.Windows.Forms.TextBox tab3HiddenTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private taldario.Controls.TabControl.PiTabControl settingsTabControl;
        private taldario.Controls.TabControl.PiTabPage tabPage1;
        private taldario.Controls.TitlePanel.TitlePanel tab1Panel4;
        private taldario.Controls.TitlePanel.TitlePanel tab1Panel3;
        private System.Windows.Forms.ComboBox tab1Panel3ComboBox;
        private System.Windows.Forms.Label tab1Panel3Label;
        private taldario.Controls.TitlePanel.TitlePanel tab1Panel2;
        private System.Windows.Forms.LinkLabel tab1Panel2LinkLabel;
        private System.Windows.Forms.ComboBox tab1Panel2ComboBox;
        private System.Windows.Forms.Button tab1Panel2Button;
        private System.Windows.Forms.Label tab1Panel2Label;
        private System.Windows.Forms.Label tab1Panel2HiddenLabel;
        private taldario.Controls.TitlePanel.TitlePanel tab1Panel1;
        private System.Windows.Forms.Button tab1Panel1Button;
        private System.Windows.Forms.ComboBox tab1Panel1ComboBox;
        private System.Windows.Forms.Label tab1Panel1Label;
        private taldario.Controls.TabControl.PiTabPage tabPage2;
        private taldario.Controls.TitlePanel.TitlePanel tab2Panel2;
        private System.Windows.Forms.ComboBox tab2Panel2ComboBox;
        private System.Windows.Forms.ComboBox tab2HiddenComboBox;
        private taldario.Controls.TitlePanel.TitlePanel tab2Panel1;
        private taldario.Controls.TabControl.PiTabPage tabPage3;
        private taldario.Controls.TitlePanel.TitlePanel tab3Panel;
        private taldario.Controls.TabControl.PiTabPage tabPage4;
        private taldario.Controls.TitlePanel.TitlePanel tab4Panel;
        private System.Windows.Forms.Button tab4BottomRightButton;
        private System.Windows.Forms.Button tab4TopRightButton;
        private System.Windows.Forms.Button tab4TopLeftButton;
        private System.Windows.Forms.Button tab4BottomLeftButton;
        private System.Windows.Forms.ListView tab4ListView;
        private System.Windows.Forms.ColumnHeader tab4FirstColumn;
        private System.Windows.Forms.ColumnHeader tab4SecondColumn;
        private taldario.Controls.TabControl.PiTabPage tabPage5;
        private taldario.Controls.TitlePanel.TitlePanel tab5Panel3;
        private System.Windows.Forms.Button tab5Panel3RightButton;
        private System.Windows.Forms.Button tab5Panel3LeftButton;
        private taldario.Controls.TitlePanel.TitlePanel tab5Panel2;
        private System.Windows.Forms.Button tab5Panel2LeftButton;
        private System.Windows.Forms.Button tab5Panel2RightButton;
        private taldario.Controls.TitlePanel.TitlePanel tab5Panel1;
        private System.Windows.Forms.Button tab5Panel1RightButton;
        private System.Windows.Forms.Button tab5Panel1LeftButton;
        private System.Windows.Forms.ComboBox tab5Panel1ComboBox;
        private System.Windows.Forms.Label tab5Panel1Label;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button bottomLeftButton;
        private taldario.PDFCreator.Controls.ShieldButton tab1Panel4RightButton;
        private taldario.PDFCreator.Controls.ShieldButton tab1Panel4LeftButton;
        private taldario.PDFCreator.Controls.ListViewEx tab2ListView;
        private System.Windows.Forms.ColumnHeader tab2FirstColumn;
        private System.Windows.Forms.ColumnHeader tab2SecondColumn;
        private System.Windows.Forms.ColumnHeader tab2ThirdColumn;
        private taldario.PDFCreator.Controls.ShieldButton tab2RightButton;
        private taldario.PDFCreator.Controls.ShieldButton tab2LeftButton;
        private taldario.PDFCreator.Controls.ShieldButton tab2MiddleButton;
        private taldario.PDFCreator.Controls.ListViewEx tab3ListView;
        private System.Windows.Forms.ColumnHeader tab3FirstColumn;
        private System.Windows.Forms.ColumnHeader tab3SecondColumn;
        private taldario.PDFCreator.Controls.OrientedTextLabel tab4OverlayLabel;
    }
}
