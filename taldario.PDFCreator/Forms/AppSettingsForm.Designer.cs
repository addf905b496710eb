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
            this.removeTitleReplacementButton = new System.Windows.Forms.Button();
            this.addTitleReplacementButton = new System.Windows.Forms.Button();
            this.titleReplacementTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.headerLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.settingsTabControl = new taldario.Controls.TabControl.PiTabControl();
            this.generalTabPage = new taldario.Controls.TabControl.PiTabPage();
            this.imageViewerPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.defaultPrinterPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.askSwitchDefaultPrinterComboBox = new System.Windows.Forms.ComboBox();
            this.askSwitchDefaultPrinterLabel = new System.Windows.Forms.Label();
            this.updatePanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.donationLinkLabel = new System.Windows.Forms.LinkLabel();
            this.updateIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.checkUpdateButton = new System.Windows.Forms.Button();
            this.updateIntervalLabel = new System.Windows.Forms.Label();
            this.updateInfoLabel = new System.Windows.Forms.Label();
            this.languagePanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.applyLanguageButton = new System.Windows.Forms.Button();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.languageLabel = new System.Windows.Forms.Label();
            this.printersTabPage = new taldario.Controls.TabControl.PiTabPage();
            this.primaryPrinterPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.primaryPrinterComboBox = new System.Windows.Forms.ComboBox();
            this.printerProfileComboBox = new System.Windows.Forms.ComboBox();
            this.printersPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.titleTabPage = new taldario.Controls.TabControl.PiTabPage();
            this.titleReplacementsPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.apiServicesTabPage = new taldario.Controls.TabControl.PiTabPage();
            this.apiAccessPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.cleanApiKeysAndServicesButton = new System.Windows.Forms.Button();
            this.removeApiKeyButton = new System.Windows.Forms.Button();
            this.addApiKeyButton = new System.Windows.Forms.Button();
            this.editApiAccessButton = new System.Windows.Forms.Button();
            this.apiAccessListView = new System.Windows.Forms.ListView();
            this.apiAccessActiveColumn = new System.Windows.Forms.ColumnHeader();
            this.apiAccessNameColumn = new System.Windows.Forms.ColumnHeader();
            this.debugTabPage = new taldario.Controls.TabControl.PiTabPage();
            this.settingsFilePanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.loadSettingsButton = new System.Windows.Forms.Button();
            this.exportSettingsButton = new System.Windows.Forms.Button();
            this.testPagePanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.printTestPageButton = new System.Windows.Forms.Button();
            this.printPrinterTestPageButton = new System.Windows.Forms.Button();
            this.loggingPanel = new taldario.Controls.TitlePanel.TitlePanel();
            this.clearLogButton = new System.Windows.Forms.Button();
            this.openLogFileButton = new System.Windows.Forms.Button();
            this.loggingLevelComboBox = new System.Windows.Forms.ComboBox();
            this.loggingLevelLabel = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.helpButton = new System.Windows.Forms.Button();
            this.imageViewerSearchButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.imageViewerDefaultButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.printersListView = new taldario.PDFCreator.Controls.ListViewEx();
            this.printerColumn = new System.Windows.Forms.ColumnHeader();
            this.primaryPrinterColumn = new System.Windows.Forms.ColumnHeader();
            this.profileColumn = new System.Windows.Forms.ColumnHeader();
            this.deletePrinterButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.addPrinterButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.renamePrinterButton = new taldario.PDFCreator.Controls.ShieldButton();
            this.titleReplacementsListView = new taldario.PDFCreator.Controls.ListViewEx();
            this.searchColumn = new System.Windows.Forms.ColumnHeader();
            this.replaceColumn = new System.Windows.Forms.ColumnHeader();
            this.readOnlyOverlayLabel = new taldario.PDFCreator.Controls.OrientedTextLabel();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.generalTabPage.SuspendLayout();
            this.imageViewerPanel.Content.SuspendLayout();
            this.defaultPrinterPanel.Content.SuspendLayout();
            this.updatePanel.Content.SuspendLayout();
            this.languagePanel.Content.SuspendLayout();
            this.printersTabPage.SuspendLayout();
            this.primaryPrinterPanel.Content.SuspendLayout();
            this.printersPanel.Content.SuspendLayout();
            this.titleTabPage.SuspendLayout();
            this.titleReplacementsPanel.Content.SuspendLayout();
            this.apiServicesTabPage.SuspendLayout();
            this.apiAccessPanel.Content.SuspendLayout();
            this.debugTabPage.SuspendLayout();
            this.settingsFilePanel.Content.SuspendLayout();
            this.testPagePanel.Content.SuspendLayout();
            this.loggingPanel.Content.SuspendLayout();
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
            // removeTitleReplacementButton
            // 
            this.removeTitleReplacementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeTitleReplacementButton.Location = new System.Drawing.Point(166, 9);
            this.removeTitleReplacementButton.Name = "";
            this.removeTitleReplacementButton.Size = new System.Drawing.Size(115, 29);
            this.removeTitleReplacementButton.TabIndex = 7;
            this.removeTitleReplacementButton.Tag = "";
            this.removeTitleReplacementButton.Text = "";
            this.removeTitleReplacementButton.UseVisualStyleBackColor = true;
            this.removeTitleReplacementButton.Click += new System.EventHandler(this.RemoveTitleReplacement);
            // 
            // addTitleReplacementButton
            // 
            this.addTitleReplacementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addTitleReplacementButton.Location = new System.Drawing.Point(45, 9);
            this.addTitleReplacementButton.Name = "";
            this.addTitleReplacementButton.Size = new System.Drawing.Size(115, 29);
            this.addTitleReplacementButton.TabIndex = 6;
            this.addTitleReplacementButton.Tag = "";
            this.addTitleReplacementButton.Text = "";
            this.addTitleReplacementButton.UseVisualStyleBackColor = true;
            this.addTitleReplacementButton.Click += new System.EventHandler(this.AddTitleReplacement);
            // 
            // titleReplacementTextBox
            // 
            this.titleReplacementTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.titleReplacementTextBox.Location = new System.Drawing.Point(299, 15);
            this.titleReplacementTextBox.Name = "";
            this.titleReplacementTextBox.Size = new System.Drawing.Size(133, 20);
            this.titleReplacementTextBox.TabIndex = 4;
            this.titleReplacementTextBox.Visible = false;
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
            this.settingsTabControl.TabPages.Add(this.generalTabPage);
            this.settingsTabControl.TabPages.Add(this.printersTabPage);
            this.settingsTabControl.TabPages.Add(this.titleTabPage);
            this.settingsTabControl.TabPages.Add(this.apiServicesTabPage);
            this.settingsTabControl.TabPages.Add(this.debugTabPage);
            // 
            // generalTabPage
            // 
            this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this.imageViewerPanel);
            this.generalTabPage.Controls.Add(this.defaultPrinterPanel);
            this.generalTabPage.Controls.Add(this.updatePanel);
            this.generalTabPage.Controls.Add(this.languagePanel);
            this.generalTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalTabPage.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.generalTabPage.Location = new System.Drawing.Point(0, 0);
            this.generalTabPage.Name = "";
            this.generalTabPage.Size = new System.Drawing.Size(569, 392);
            this.generalTabPage.TabIndex = 1;
            this.generalTabPage.Text = "";
            // 
            // imageViewerPanel
            // 
            // 
            // imageViewerPanel.Content
            // 
            this.imageViewerPanel.Content.Controls.Add(this.imageViewerSearchButton);
            this.imageViewerPanel.Content.Controls.Add(this.imageViewerDefaultButton);
            this.imageViewerPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewerPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.imageViewerPanel.Content.Name = "";
            this.imageViewerPanel.Content.Size = new System.Drawing.Size(374, 58);
            this.imageViewerPanel.Content.TabIndex = 0;
            this.imageViewerPanel.Location = new System.Drawing.Point(17, 300);
            this.imageViewerPanel.Name = "";
            this.imageViewerPanel.Size = new System.Drawing.Size(374, 89);
            this.imageViewerPanel.TabIndex = 4;
            this.imageViewerPanel.Text = "";
            this.imageViewerPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // defaultPrinterPanel
            // 
            // 
            // defaultPrinterPanel.Content
            // 
            this.defaultPrinterPanel.Content.Controls.Add(this.askSwitchDefaultPrinterComboBox);
            this.defaultPrinterPanel.Content.Controls.Add(this.askSwitchDefaultPrinterLabel);
            this.defaultPrinterPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.defaultPrinterPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.defaultPrinterPanel.Content.Name = "";
            this.defaultPrinterPanel.Content.Size = new System.Drawing.Size(374, 61);
            this.defaultPrinterPanel.Content.TabIndex = 0;
            this.defaultPrinterPanel.Location = new System.Drawing.Point(17, 212);
            this.defaultPrinterPanel.Name = "";
            this.defaultPrinterPanel.Size = new System.Drawing.Size(374, 92);
            this.defaultPrinterPanel.TabIndex = 3;
            this.defaultPrinterPanel.Text = "";
            this.defaultPrinterPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // askSwitchDefaultPrinterComboBox
            // 
            this.askSwitchDefaultPrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.askSwitchDefaultPrinterComboBox.FormattingEnabled = true;
            this.askSwitchDefaultPrinterComboBox.Items.AddRange(new object[] {
            "",
            ""});
            this.askSwitchDefaultPrinterComboBox.Location = new System.Drawing.Point(7, 24);
            this.askSwitchDefaultPrinterComboBox.Name = "";
            this.askSwitchDefaultPrinterComboBox.Size = new System.Drawing.Size(99, 21);
            this.askSwitchDefaultPrinterComboBox.TabIndex = 1;
            // 
            // askSwitchDefaultPrinterLabel
            // 
            this.askSwitchDefaultPrinterLabel.AutoSize = true;
            this.askSwitchDefaultPrinterLabel.BackColor = System.Drawing.Color.Transparent;
            this.askSwitchDefaultPrinterLabel.Location = new System.Drawing.Point(4, 8);
            this.askSwitchDefaultPrinterLabel.Name = "";
            this.askSwitchDefaultPrinterLabel.Size = new System.Drawing.Size(317, 13);
            this.askSwitchDefaultPrinterLabel.TabIndex = 0;
            this.askSwitchDefaultPrinterLabel.Text = "";
            // 
            // updatePanel
            // 
            // 
            // updatePanel.Content
            // 
            this.updatePanel.Content.Controls.Add(this.donationLinkLabel);
            this.updatePanel.Content.Controls.Add(this.updateIntervalComboBox);
            this.updatePanel.Content.Controls.Add(this.checkUpdateButton);
            this.updatePanel.Content.Controls.Add(this.updateIntervalLabel);
            this.updatePanel.Content.Controls.Add(this.updateInfoLabel);
            this.updatePanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.updatePanel.Content.Location = new System.Drawing.Point(0, 0);
            this.updatePanel.Content.Name = "";
            this.updatePanel.Content.Size = new System.Drawing.Size(374, 89);
            this.updatePanel.Content.TabIndex = 0;
            this.updatePanel.Location = new System.Drawing.Point(17, 94);
            this.updatePanel.Name = "";
            this.updatePanel.Size = new System.Drawing.Size(374, 120);
            this.updatePanel.TabIndex = 2;
            this.updatePanel.Text = "";
            this.updatePanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // donationLinkLabel
            // 
            this.donationLinkLabel.AutoSize = true;
            this.donationLinkLabel.Location = new System.Drawing.Point(3, 63);
            this.donationLinkLabel.Name = "";
            this.donationLinkLabel.Size = new System.Drawing.Size(340, 13);
            this.donationLinkLabel.TabIndex = 3;
            this.donationLinkLabel.TabStop = true;
            this.donationLinkLabel.Text = "";
            this.donationLinkLabel.Visible = false;
            this.donationLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DonationLinkLabel_LinkClicked);
            // 
            // updateIntervalComboBox
            // 
            this.updateIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.updateIntervalComboBox.FormattingEnabled = true;
            this.updateIntervalComboBox.ItemHeight = 13;
            this.updateIntervalComboBox.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.updateIntervalComboBox.Location = new System.Drawing.Point(6, 23);
            this.updateIntervalComboBox.Name = "";
            this.updateIntervalComboBox.Size = new System.Drawing.Size(184, 21);
            this.updateIntervalComboBox.TabIndex = 1;
            // 
            // checkUpdateButton
            // 
            this.checkUpdateButton.Location = new System.Drawing.Point(196, 23);
            this.checkUpdateButton.Name = "";
            this.checkUpdateButton.Size = new System.Drawing.Size(102, 21);
            this.checkUpdateButton.TabIndex = 2;
            this.checkUpdateButton.Text = "";
            this.checkUpdateButton.UseVisualStyleBackColor = true;
            this.checkUpdateButton.Click += new System.EventHandler(this.NoOp_EventHandler);
            // 
            // updateIntervalLabel
            // 
            this.updateIntervalLabel.AutoSize = true;
            this.updateIntervalLabel.BackColor = System.Drawing.Color.Transparent;
            this.updateIntervalLabel.Location = new System.Drawing.Point(3, 7);
            this.updateIntervalLabel.Name = "";
            this.updateIntervalLabel.Size = new System.Drawing.Size(97, 13);
            this.updateIntervalLabel.TabIndex = 0;
            this.updateIntervalLabel.Text = "";
            // 
            // updateInfoLabel
            // 
            this.updateInfoLabel.AutoSize = true;
            this.updateInfoLabel.Location = new System.Drawing.Point(3, 47);
            this.updateInfoLabel.Name = "";
            this.updateInfoLabel.Size = new System.Drawing.Size(153, 13);
            this.updateInfoLabel.TabIndex = 5;
            this.updateInfoLabel.Text = "";
            this.updateInfoLabel.Visible = false;
            // 
            // languagePanel
            // 
            // 
            // languagePanel.Content
            // 
            this.languagePanel.Content.Controls.Add(this.applyLanguageButton);
            this.languagePanel.Content.Controls.Add(this.languageComboBox);
            this.languagePanel.Content.Controls.Add(this.languageLabel);
            this.languagePanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.languagePanel.Content.Location = new System.Drawing.Point(0, 0);
            this.languagePanel.Content.Name = "";
            this.languagePanel.Content.Size = new System.Drawing.Size(374, 55);
            this.languagePanel.Content.TabIndex = 2;
            this.languagePanel.Location = new System.Drawing.Point(17, 9);
            this.languagePanel.Name = "";
            this.languagePanel.Size = new System.Drawing.Size(374, 86);
            this.languagePanel.TabIndex = 1;
            this.languagePanel.Text = "";
            this.languagePanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // applyLanguageButton
            // 
            this.applyLanguageButton.Location = new System.Drawing.Point(196, 22);
            this.applyLanguageButton.Name = "";
            this.applyLanguageButton.Size = new System.Drawing.Size(102, 21);
            this.applyLanguageButton.TabIndex = 2;
            this.applyLanguageButton.Text = "";
            this.applyLanguageButton.UseVisualStyleBackColor = true;
            this.applyLanguageButton.Click += new System.EventHandler(this.ApplyLanguageButton_Click);
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Location = new System.Drawing.Point(6, 23);
            this.languageComboBox.Name = "";
            this.languageComboBox.Size = new System.Drawing.Size(184, 21);
            this.languageComboBox.TabIndex = 1;
            // 
            // languageLabel
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.BackColor = System.Drawing.Color.Transparent;
            this.languageLabel.Location = new System.Drawing.Point(4, 7);
            this.languageLabel.Name = "";
            this.languageLabel.Size = new System.Drawing.Size(192, 13);
            this.languageLabel.TabIndex = 0;
            this.languageLabel.Text = "";
            // 
            // printersTabPage
            // 
            this.printersTabPage.AutoScroll = true;
            this.printersTabPage.Controls.Add(this.primaryPrinterPanel);
            this.printersTabPage.Controls.Add(this.printerProfileComboBox);
            this.printersTabPage.Controls.Add(this.printersPanel);
            this.printersTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printersTabPage.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.printersTabPage.Location = new System.Drawing.Point(0, 0);
            this.printersTabPage.Name = "";
            this.printersTabPage.Size = new System.Drawing.Size(569, 392);
            this.printersTabPage.TabIndex = 2;
            this.printersTabPage.Text = "";
            // 
            // primaryPrinterPanel
            // 
            this.primaryPrinterPanel.AutoSize = true;
            // 
            // primaryPrinterPanel.Content
            // 
            this.primaryPrinterPanel.Content.Controls.Add(this.primaryPrinterComboBox);
            this.primaryPrinterPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.primaryPrinterPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.primaryPrinterPanel.Content.Name = "";
            this.primaryPrinterPanel.Content.Size = new System.Drawing.Size(446, 93);
            this.primaryPrinterPanel.Content.TabIndex = 0;
            this.primaryPrinterPanel.Location = new System.Drawing.Point(17, 238);
            this.primaryPrinterPanel.Name = "";
            this.primaryPrinterPanel.Size = new System.Drawing.Size(446, 124);
            this.primaryPrinterPanel.TabIndex = 2;
            this.primaryPrinterPanel.Text = "";
            this.primaryPrinterPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // primaryPrinterComboBox
            // 
            this.primaryPrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primaryPrinterComboBox.FormattingEnabled = true;
            this.primaryPrinterComboBox.ItemHeight = 13;
            this.primaryPrinterComboBox.Location = new System.Drawing.Point(3, 8);
            this.primaryPrinterComboBox.Name = "";
            this.primaryPrinterComboBox.Size = new System.Drawing.Size(193, 21);
            this.primaryPrinterComboBox.TabIndex = 0;
            this.primaryPrinterComboBox.SelectedIndexChanged += new System.EventHandler(this.PrimaryPrinterComboBox_SelectedIndexChanged);
            // 
            // printerProfileComboBox
            // 
            this.printerProfileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerProfileComboBox.FormattingEnabled = true;
            this.printerProfileComboBox.Location = new System.Drawing.Point(298, 9);
            this.printerProfileComboBox.Name = "";
            this.printerProfileComboBox.Size = new System.Drawing.Size(227, 21);
            this.printerProfileComboBox.TabIndex = 17;
            this.printerProfileComboBox.Visible = false;
            // 
            // printersPanel
            // 
            // 
            // printersPanel.Content
            // 
            this.printersPanel.Content.Controls.Add(this.printersListView);
            this.printersPanel.Content.Controls.Add(this.deletePrinterButton);
            this.printersPanel.Content.Controls.Add(this.addPrinterButton);
            this.printersPanel.Content.Controls.Add(this.renamePrinterButton);
            this.printersPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printersPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.printersPanel.Content.Name = "";
            this.printersPanel.Content.Size = new System.Drawing.Size(446, 208);
            this.printersPanel.Content.TabIndex = 0;
            this.printersPanel.Location = new System.Drawing.Point(17, 9);
            this.printersPanel.Name = "";
            this.printersPanel.Size = new System.Drawing.Size(446, 239);
            this.printersPanel.TabIndex = 1;
            this.printersPanel.Text = "";
            this.printersPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // titleTabPage
            // 
            this.titleTabPage.AutoScroll = true;
            this.titleTabPage.Controls.Add(this.titleReplacementsPanel);
            this.titleTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleTabPage.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.titleTabPage.Location = new System.Drawing.Point(0, 0);
            this.titleTabPage.Name = "";
            this.titleTabPage.Size = new System.Drawing.Size(569, 392);
            this.titleTabPage.TabIndex = 3;
            this.titleTabPage.Text = "";
            // 
            // titleReplacementsPanel
            // 
            this.titleReplacementsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // titleReplacementsPanel.Content
            // 
            this.titleReplacementsPanel.Content.Controls.Add(this.moveDownButton);
            this.titleReplacementsPanel.Content.Controls.Add(this.moveUpButton);
            this.titleReplacementsPanel.Content.Controls.Add(this.titleReplacementsListView);
            this.titleReplacementsPanel.Content.Controls.Add(this.removeTitleReplacementButton);
            this.titleReplacementsPanel.Content.Controls.Add(this.addTitleReplacementButton);
            this.titleReplacementsPanel.Content.Controls.Add(this.titleReplacementTextBox);
            this.titleReplacementsPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleReplacementsPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.titleReplacementsPanel.Content.Name = "";
            this.titleReplacementsPanel.Content.Size = new System.Drawing.Size(485, 321);
            this.titleReplacementsPanel.Content.TabIndex = 0;
            this.titleReplacementsPanel.Location = new System.Drawing.Point(13, 9);
            this.titleReplacementsPanel.Name = "";
            this.titleReplacementsPanel.Size = new System.Drawing.Size(485, 352);
            this.titleReplacementsPanel.TabIndex = 1;
            this.titleReplacementsPanel.Text = "";
            this.titleReplacementsPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // apiServicesTabPage
            // 
            this.apiServicesTabPage.AutoScroll = true;
            this.apiServicesTabPage.Controls.Add(this.apiAccessPanel);
            this.apiServicesTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apiServicesTabPage.Image = global::taldario.PDFCreator.Properties.Resources.TabPageIcon;
            this.apiServicesTabPage.Location = new System.Drawing.Point(0, 0);
            this.apiServicesTabPage.Name = "";
            this.apiServicesTabPage.Size = new System.Drawing.Size(569, 392);
            this.apiServicesTabPage.TabIndex = 4;
            this.apiServicesTabPage.Text = "";
            // 
            // apiAccessPanel
            // 
            // 
            // apiAccessPanel.Content
            // 
            this.apiAccessPanel.Content.Controls.Add(this.readOnlyOverlayLabel);
            this.apiAccessPanel.Content.Controls.Add(this.cleanApiKeysAndServicesButton);
            this.apiAccessPanel.Content.Controls.Add(this.removeApiKeyButton);
            this.apiAccessPanel.Content.Controls.Add(this.addApiKeyButton);
            this.apiAccessPanel.Content.Controls.Add(this.editApiAccessButton);
            this.apiAccessPanel.Content.Controls.Add(this.apiAccessListView);
            this.apiAccessPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apiAccessPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.apiAccessPanel.Content.Name = "";
            this.apiAccessPanel.Content.Size = new System.Drawing.Size(485, 321);
            this.apiAccessPanel.Content.TabIndex = 2;
            this.apiAccessPanel.Location = new System.Drawing.Point(13, 9);
            this.apiAccessPanel.Name = "";
            this.apiAccessPanel.Size = new System.Drawing.Size(485, 352);
            this.apiAccessPanel.TabIndex = 0;
            this.apiAccessPanel.Text = "";
            this.apiAccessPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // cleanApiKeysAndServicesButton
            // 
            this.cleanApiKeysAndServicesButton.Enabled = false;
            this.cleanApiKeysAndServicesButton.Location = new System.Drawing.Point(215, 216);
            this.cleanApiKeysAndServicesButton.Name = "";
            this.cleanApiKeysAndServicesButton.Size = new System.Drawing.Size(167, 38);
            this.cleanApiKeysAndServicesButton.TabIndex = 5;
            this.cleanApiKeysAndServicesButton.Text = "";
            this.cleanApiKeysAndServicesButton.UseVisualStyleBackColor = true;
            this.cleanApiKeysAndServicesButton.Click += new System.EventHandler(this.CleanApiKeysAndServicesButton_Click);
            // 
            // removeApiKeyButton
            // 
            this.removeApiKeyButton.Enabled = false;
            this.removeApiKeyButton.Location = new System.Drawing.Point(215, 172);
            this.removeApiKeyButton.Name = "";
            this.removeApiKeyButton.Size = new System.Drawing.Size(167, 38);
            this.removeApiKeyButton.TabIndex = 4;
            this.removeApiKeyButton.Text = "";
            this.removeApiKeyButton.UseVisualStyleBackColor = true;
            this.removeApiKeyButton.Click += new System.EventHandler(this.RemoveApiKeyButton_Click);
            // 
            // addApiKeyButton
            // 
            this.addApiKeyButton.Enabled = false;
            this.addApiKeyButton.Location = new System.Drawing.Point(3, 172);
            this.addApiKeyButton.Name = "";
            this.addApiKeyButton.Size = new System.Drawing.Size(167, 38);
            this.addApiKeyButton.TabIndex = 3;
            this.addApiKeyButton.Text = "";
            this.addApiKeyButton.UseVisualStyleBackColor = true;
            this.addApiKeyButton.Click += new System.EventHandler(this.AddApiKeyButton_Click);
            // 
            // editApiAccessButton
            // 
            this.editApiAccessButton.Enabled = false;
            this.editApiAccessButton.Location = new System.Drawing.Point(3, 216);
            this.editApiAccessButton.Name = "";
            this.editApiAccessButton.Size = new System.Drawing.Size(167, 38);
            this.editApiAccessButton.TabIndex = 2;
            this.editApiAccessButton.Text = "";
            this.editApiAccessButton.UseVisualStyleBackColor = true;
            this.editApiAccessButton.Click += new System.EventHandler(this.EditApiAccessButton_Click);
            // 
            // apiAccessListView
            // 
            this.apiAccessListView.AllowColumnReorder = true;
            this.apiAccessListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apiAccessListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.apiAccessActiveColumn,
            this.apiAccessNameColumn});
            this.apiAccessListView.Enabled = false;
            this.apiAccessListView.FullRowSelect = true;
            this.apiAccessListView.GridLines = true;
            this.apiAccessListView.HideSelection = false;
            this.apiAccessListView.Location = new System.Drawing.Point(3, 2);
            this.apiAccessListView.MultiSelect = false;
            this.apiAccessListView.Name = "";
            this.apiAccessListView.Size = new System.Drawing.Size(379, 145);
            this.apiAccessListView.TabIndex = 1;
            this.apiAccessListView.UseCompatibleStateImageBehavior = false;
            this.apiAccessListView.View = System.Windows.Forms.View.Details;
            this.apiAccessListView.SelectedIndexChanged += new System.EventHandler(this.ApiAccessListView_SelectedIndexChanged);
            // 
            // apiAccessActiveColumn
            // 
            this.apiAccessActiveColumn.Text = "";
            this.apiAccessActiveColumn.Width = 86;
            // 
            // apiAccessNameColumn
            // 
            this.apiAccessNameColumn.Text = "";
            this.apiAccessNameColumn.Width = 286;
            // 
            // debugTabPage
            // 
            this.debugTabPage.AutoScroll = true;
            this.debugTabPage.Controls.Add(this.settingsFilePanel);
            this.debugTabPage.Controls.Add(this.testPagePanel);
            this.debugTabPage.Controls.Add(this.loggingPanel);
            this.debugTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugTabPage.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.debugTabPage.Location = new System.Drawing.Point(0, 0);
            this.debugTabPage.Name = "";
            this.debugTabPage.Size = new System.Drawing.Size(569, 392);
            this.debugTabPage.TabIndex = 5;
            this.debugTabPage.Text = "";
            // 
            // settingsFilePanel
            // 
            // 
            // settingsFilePanel.Content
            // 
            this.settingsFilePanel.Content.Controls.Add(this.loadSettingsButton);
            this.settingsFilePanel.Content.Controls.Add(this.exportSettingsButton);
            this.settingsFilePanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsFilePanel.Content.Location = new System.Drawing.Point(0, 0);
            this.settingsFilePanel.Content.Name = "";
            this.settingsFilePanel.Content.Size = new System.Drawing.Size(423, 80);
            this.settingsFilePanel.Content.TabIndex = 2;
            this.settingsFilePanel.Location = new System.Drawing.Point(17, 242);
            this.settingsFilePanel.Name = "";
            this.settingsFilePanel.Size = new System.Drawing.Size(423, 111);
            this.settingsFilePanel.TabIndex = 19;
            this.settingsFilePanel.Text = "";
            this.settingsFilePanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // loadSettingsButton
            // 
            this.loadSettingsButton.Location = new System.Drawing.Point(189, 15);
            this.loadSettingsButton.Name = "";
            this.loadSettingsButton.Size = new System.Drawing.Size(164, 46);
            this.loadSettingsButton.TabIndex = 2;
            this.loadSettingsButton.Text = "";
            this.loadSettingsButton.UseVisualStyleBackColor = true;
            this.loadSettingsButton.Click += new System.EventHandler(this.LoadSettingsButton_Click);
            // 
            // exportSettingsButton
            // 
            this.exportSettingsButton.Location = new System.Drawing.Point(18, 15);
            this.exportSettingsButton.Name = "";
            this.exportSettingsButton.Size = new System.Drawing.Size(164, 46);
            this.exportSettingsButton.TabIndex = 1;
            this.exportSettingsButton.Text = "";
            this.exportSettingsButton.UseVisualStyleBackColor = true;
            this.exportSettingsButton.Click += new System.EventHandler(this.ExportSettingsButton_Click);
            // 
            // testPagePanel
            // 
            // 
            // testPagePanel.Content
            // 
            this.testPagePanel.Content.Controls.Add(this.printTestPageButton);
            this.testPagePanel.Content.Controls.Add(this.printPrinterTestPageButton);
            this.testPagePanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testPagePanel.Content.Location = new System.Drawing.Point(0, 0);
            this.testPagePanel.Content.Name = "";
            this.testPagePanel.Content.Size = new System.Drawing.Size(423, 73);
            this.testPagePanel.Content.TabIndex = 2;
            this.testPagePanel.Location = new System.Drawing.Point(17, 132);
            this.testPagePanel.Name = "";
            this.testPagePanel.Size = new System.Drawing.Size(423, 104);
            this.testPagePanel.TabIndex = 18;
            this.testPagePanel.Text = "";
            this.testPagePanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // printTestPageButton
            // 
            this.printTestPageButton.Location = new System.Drawing.Point(19, 12);
            this.printTestPageButton.Name = "";
            this.printTestPageButton.Size = new System.Drawing.Size(164, 46);
            this.printTestPageButton.TabIndex = 1;
            this.printTestPageButton.Text = "";
            this.printTestPageButton.UseVisualStyleBackColor = true;
            this.printTestPageButton.Click += new System.EventHandler(this.PrintTestPageButton_Click);
            // 
            // printPrinterTestPageButton
            // 
            this.printPrinterTestPageButton.Location = new System.Drawing.Point(189, 12);
            this.printPrinterTestPageButton.Name = "";
            this.printPrinterTestPageButton.Size = new System.Drawing.Size(164, 46);
            this.printPrinterTestPageButton.TabIndex = 2;
            this.printPrinterTestPageButton.Text = "";
            this.printPrinterTestPageButton.UseVisualStyleBackColor = true;
            this.printPrinterTestPageButton.Click += new System.EventHandler(this.PrintPrinterTestPageButton_Click);
            // 
            // loggingPanel
            // 
            // 
            // loggingPanel.Content
            // 
            this.loggingPanel.Content.Controls.Add(this.clearLogButton);
            this.loggingPanel.Content.Controls.Add(this.openLogFileButton);
            this.loggingPanel.Content.Controls.Add(this.loggingLevelComboBox);
            this.loggingPanel.Content.Controls.Add(this.loggingLevelLabel);
            this.loggingPanel.Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loggingPanel.Content.Location = new System.Drawing.Point(0, 0);
            this.loggingPanel.Content.Name = "";
            this.loggingPanel.Content.Size = new System.Drawing.Size(423, 86);
            this.loggingPanel.Content.TabIndex = 2;
            this.loggingPanel.Location = new System.Drawing.Point(17, 9);
            this.loggingPanel.Name = "";
            this.loggingPanel.Size = new System.Drawing.Size(423, 117);
            this.loggingPanel.TabIndex = 17;
            this.loggingPanel.Text = "";
            this.loggingPanel.TitleFont = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            // 
            // clearLogButton
            // 
            this.clearLogButton.Location = new System.Drawing.Point(189, 53);
            this.clearLogButton.Name = "";
            this.clearLogButton.Size = new System.Drawing.Size(164, 21);
            this.clearLogButton.TabIndex = 3;
            this.clearLogButton.Text = "";
            this.clearLogButton.UseVisualStyleBackColor = true;
            this.clearLogButton.Click += new System.EventHandler(this.ClearLogButton_Click);
            // 
            // openLogFileButton
            // 
            this.openLogFileButton.Location = new System.Drawing.Point(19, 53);
            this.openLogFileButton.Name = "";
            this.openLogFileButton.Size = new System.Drawing.Size(163, 21);
            this.openLogFileButton.TabIndex = 2;
            this.openLogFileButton.Text = "";
            this.openLogFileButton.UseVisualStyleBackColor = true;
            this.openLogFileButton.Click += new System.EventHandler(this.OpenLogFileButton_Click);
            // 
            // loggingLevelComboBox
            // 
            this.loggingLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loggingLevelComboBox.FormattingEnabled = true;
            this.loggingLevelComboBox.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.loggingLevelComboBox.Location = new System.Drawing.Point(19, 26);
            this.loggingLevelComboBox.Name = "";
            this.loggingLevelComboBox.Size = new System.Drawing.Size(163, 21);
            this.loggingLevelComboBox.TabIndex = 1;
            this.loggingLevelComboBox.SelectedIndexChanged += new System.EventHandler(this.LoggingLevelComboBox_SelectedIndexChanged);
            // 
            // loggingLevelLabel
            // 
            this.loggingLevelLabel.AutoSize = true;
            this.loggingLevelLabel.BackColor = System.Drawing.Color.Transparent;
            this.loggingLevelLabel.Location = new System.Drawing.Point(16, 10);
            this.loggingLevelLabel.Name = "";
            this.loggingLevelLabel.Size = new System.Drawing.Size(68, 13);
            this.loggingLevelLabel.TabIndex = 1;
            this.loggingLevelLabel.Text = "";
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(9, 495);
            this.helpButton.Name = "";
            this.helpButton.Size = new System.Drawing.Size(146, 46);
            this.helpButton.TabIndex = 4;
            this.helpButton.Text = "";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // imageViewerSearchButton
            // 
            this.imageViewerSearchButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.imageViewerSearchButton.Location = new System.Drawing.Point(155, 8);
            this.imageViewerSearchButton.Name = "";
            this.imageViewerSearchButton.Size = new System.Drawing.Size(143, 38);
            this.imageViewerSearchButton.TabIndex = 2;
            this.imageViewerSearchButton.Text = "";
            this.imageViewerSearchButton.UseVisualStyleBackColor = true;
            this.imageViewerSearchButton.Click += new System.EventHandler(this.ImageViewerSearchButton_Click);
            // 
            // imageViewerDefaultButton
            // 
            this.imageViewerDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.imageViewerDefaultButton.Location = new System.Drawing.Point(6, 8);
            this.imageViewerDefaultButton.Name = "";
            this.imageViewerDefaultButton.Size = new System.Drawing.Size(143, 38);
            this.imageViewerDefaultButton.TabIndex = 1;
            this.imageViewerDefaultButton.Text = "";
            this.imageViewerDefaultButton.UseVisualStyleBackColor = true;
            this.imageViewerDefaultButton.Click += new System.EventHandler(this.ImageViewerDefaultButton_Click);
            // 
            // printersListView
            // 
            this.printersListView.AllowColumnReorder = true;
            this.printersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.printerColumn,
            this.primaryPrinterColumn,
            this.profileColumn});
            this.printersListView.DoubleClickActivation = false;
            this.printersListView.FullRowSelect = true;
            this.printersListView.GridLines = true;
            this.printersListView.HideSelection = false;
            this.printersListView.Location = new System.Drawing.Point(3, 2);
            this.printersListView.MultiSelect = false;
            this.printersListView.Name = "";
            this.printersListView.Size = new System.Drawing.Size(432, 144);
            this.printersListView.TabIndex = 1;
            this.printersListView.UseCompatibleStateImageBehavior = false;
            this.printersListView.View = System.Windows.Forms.View.Details;
            this.printersListView.SubItemClicked += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEventArgs>(this.PrintersListView_SubItemClicked);
            this.printersListView.SubItemEndEditing += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEndEditingEventArgs>(this.PrintersListView_SubItemEndEditing);
            this.printersListView.SelectedIndexChanged += new System.EventHandler(this.PrintersListView_SelectedIndexChanged);
            // 
            // printerColumn
            // 
            this.printerColumn.Text = "";
            this.printerColumn.Width = 114;
            // 
            // primaryPrinterColumn
            // 
            this.primaryPrinterColumn.Text = "";
            this.primaryPrinterColumn.Width = 100;
            // 
            // profileColumn
            // 
            this.profileColumn.Text = "";
            this.profileColumn.Width = 263;
            // 
            // deletePrinterButton
            // 
            this.deletePrinterButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.deletePrinterButton.Location = new System.Drawing.Point(295, 152);
            this.deletePrinterButton.Name = "";
            this.deletePrinterButton.Size = new System.Drawing.Size(140, 34);
            this.deletePrinterButton.TabIndex = 4;
            this.deletePrinterButton.Text = "";
            this.deletePrinterButton.UseVisualStyleBackColor = true;
            this.deletePrinterButton.Click += new System.EventHandler(this.DeletePrinterButton_Click);
            // 
            // addPrinterButton
            // 
            this.addPrinterButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addPrinterButton.Location = new System.Drawing.Point(3, 152);
            this.addPrinterButton.Name = "";
            this.addPrinterButton.Size = new System.Drawing.Size(140, 34);
            this.addPrinterButton.TabIndex = 2;
            this.addPrinterButton.Text = "";
            this.addPrinterButton.UseVisualStyleBackColor = true;
            this.addPrinterButton.Click += new System.EventHandler(this.AddPrinter);
            // 
            // renamePrinterButton
            // 
            this.renamePrinterButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.renamePrinterButton.Location = new System.Drawing.Point(149, 152);
            this.renamePrinterButton.Name = "";
            this.renamePrinterButton.Size = new System.Drawing.Size(140, 34);
            this.renamePrinterButton.TabIndex = 3;
            this.renamePrinterButton.Text = "";
            this.renamePrinterButton.UseVisualStyleBackColor = true;
            this.renamePrinterButton.Click += new System.EventHandler(this.RenamePrinterButton_Click);
            // 
            // titleReplacementsListView
            // 
            this.titleReplacementsListView.AllowColumnReorder = true;
            this.titleReplacementsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titleReplacementsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.searchColumn,
            this.replaceColumn});
            this.titleReplacementsListView.DoubleClickActivation = false;
            this.titleReplacementsListView.FullRowSelect = true;
            this.titleReplacementsListView.GridLines = true;
            this.titleReplacementsListView.HideSelection = false;
            this.titleReplacementsListView.Location = new System.Drawing.Point(45, 44);
            this.titleReplacementsListView.MultiSelect = false;
            this.titleReplacementsListView.Name = "";
            this.titleReplacementsListView.Size = new System.Drawing.Size(316, 260);
            this.titleReplacementsListView.TabIndex = 5;
            this.titleReplacementsListView.UseCompatibleStateImageBehavior = false;
            this.titleReplacementsListView.View = System.Windows.Forms.View.Details;
            this.titleReplacementsListView.SubItemClicked += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEventArgs>(this.TitleReplacementsListView_SubItemClicked);
            this.titleReplacementsListView.SubItemEndEditing += new System.EventHandler<taldario.PDFCreator.Controls.SubItemEndEditingEventArgs>(this.TitleReplacementsListView_SubItemEndEditing);
            this.titleReplacementsListView.SelectedIndexChanged += new System.EventHandler(this.TitleReplacementsListView_SelectedIndexChanged);
            this.titleReplacementsListView.Leave += new System.EventHandler(this.NoOp_EventHandler);
            this.titleReplacementsListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleReplacementsListView_MouseDown);
            // 
            // searchColumn
            // 
            this.searchColumn.Text = "";
            this.searchColumn.Width = 153;
            // 
            // replaceColumn
            // 
            this.replaceColumn.Text = "";
            this.replaceColumn.Width = 157;
            // 
            // readOnlyOverlayLabel
            // 
            this.readOnlyOverlayLabel.BackColor = System.Drawing.Color.Transparent;
            this.readOnlyOverlayLabel.Font = new System.Drawing.Font("", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readOnlyOverlayLabel.ForeColor = System.Drawing.Color.Gray;
            this.readOnlyOverlayLabel.Location = new System.Drawing.Point(40, -28);
            this.readOnlyOverlayLabel.Name = "";
            this.readOnlyOverlayLabel.RotationAngle = -45D;
            this.readOnlyOverlayLabel.Size = new System.Drawing.Size(300, 300);
            this.readOnlyOverlayLabel.TabIndex = 6;
            this.readOnlyOverlayLabel.Text = "";
            this.readOnlyOverlayLabel.TextDirection = taldario.PDFCreator.Controls.Direction.Clockwise;
            this.readOnlyOverlayLabel.TextOrientation = taldario.PDFCreator.Controls.Orientation.Rotate;
            // 
            // AppSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(741, 553);
            this.Controls.Add(this.helpButton);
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
            this.generalTabPage.ResumeLayout(false);
            this.imageViewerPanel.Content.ResumeLayout(false);
            this.defaultPrinterPanel.Content.ResumeLayout(false);
            this.defaultPrinterPanel.Content.PerformLayout();
            this.updatePanel.Content.ResumeLayout(false);
            this.updatePanel.Content.PerformLayout();
            this.languagePanel.Content.ResumeLayout(false);
            this.languagePanel.Content.PerformLayout();
            this.printersTabPage.ResumeLayout(false);
            this.printersTabPage.PerformLayout();
            this.primaryPrinterPanel.Content.ResumeLayout(false);
            this.printersPanel.Content.ResumeLayout(false);
            this.titleTabPage.ResumeLayout(false);
            this.titleReplacementsPanel.Content.ResumeLayout(false);
            this.titleReplacementsPanel.Content.PerformLayout();
            this.apiServicesTabPage.ResumeLayout(false);
            this.apiAccessPanel.Content.ResumeLayout(false);
            this.debugTabPage.ResumeLayout(false);
            this.settingsFilePanel.Content.ResumeLayout(false);
            this.testPagePanel.Content.ResumeLayout(false);
            this.loggingPanel.Content.ResumeLayout(false);
            this.loggingPanel.Content.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button removeTitleReplacementButton;
        private System.Windows.Forms.Button addTitleReplacementButton;
        private System.Windows.Forms.TextBox titleReplacementTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private taldario.Controls.TabControl.PiTabControl settingsTabControl;
        private taldario.Controls.TabControl.PiTabPage generalTabPage;
        private taldario.Controls.TitlePanel.TitlePanel imageViewerPanel;
        private taldario.Controls.TitlePanel.TitlePanel defaultPrinterPanel;
        private System.Windows.Forms.ComboBox askSwitchDefaultPrinterComboBox;
        private System.Windows.Forms.Label askSwitchDefaultPrinterLabel;
        private taldario.Controls.TitlePanel.TitlePanel updatePanel;
        private System.Windows.Forms.LinkLabel donationLinkLabel;
        private System.Windows.Forms.ComboBox updateIntervalComboBox;
        private System.Windows.Forms.Button checkUpdateButton;
        private System.Windows.Forms.Label updateIntervalLabel;
        private System.Windows.Forms.Label updateInfoLabel;
        private taldario.Controls.TitlePanel.TitlePanel languagePanel;
        private System.Windows.Forms.Button applyLanguageButton;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Label languageLabel;
        private taldario.Controls.TabControl.PiTabPage printersTabPage;
        private taldario.Controls.TitlePanel.TitlePanel primaryPrinterPanel;
        private System.Windows.Forms.ComboBox primaryPrinterComboBox;
        private System.Windows.Forms.ComboBox printerProfileComboBox;
        private taldario.Controls.TitlePanel.TitlePanel printersPanel;
        private taldario.Controls.TabControl.PiTabPage titleTabPage;
        private taldario.Controls.TitlePanel.TitlePanel titleReplacementsPanel;
        private taldario.Controls.TabControl.PiTabPage apiServicesTabPage;
        private taldario.Controls.TitlePanel.TitlePanel apiAccessPanel;
        private System.Windows.Forms.Button cleanApiKeysAndServicesButton;
        private System.Windows.Forms.Button removeApiKeyButton;
        private System.Windows.Forms.Button addApiKeyButton;
        private System.Windows.Forms.Button editApiAccessButton;
        private System.Windows.Forms.ListView apiAccessListView;
        private System.Windows.Forms.ColumnHeader apiAccessActiveColumn;
        private System.Windows.Forms.ColumnHeader apiAccessNameColumn;
        private taldario.Controls.TabControl.PiTabPage debugTabPage;
        private taldario.Controls.TitlePanel.TitlePanel settingsFilePanel;
        private System.Windows.Forms.Button loadSettingsButton;
        private System.Windows.Forms.Button exportSettingsButton;
        private taldario.Controls.TitlePanel.TitlePanel testPagePanel;
        private System.Windows.Forms.Button printTestPageButton;
        private System.Windows.Forms.Button printPrinterTestPageButton;
        private taldario.Controls.TitlePanel.TitlePanel loggingPanel;
        private System.Windows.Forms.Button clearLogButton;
        private System.Windows.Forms.Button openLogFileButton;
        private System.Windows.Forms.ComboBox loggingLevelComboBox;
        private System.Windows.Forms.Label loggingLevelLabel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button helpButton;
        private taldario.PDFCreator.Controls.ShieldButton imageViewerSearchButton;
        private taldario.PDFCreator.Controls.ShieldButton imageViewerDefaultButton;
        private taldario.PDFCreator.Controls.ListViewEx printersListView;
        private System.Windows.Forms.ColumnHeader printerColumn;
        private System.Windows.Forms.ColumnHeader primaryPrinterColumn;
        private System.Windows.Forms.ColumnHeader profileColumn;
        private taldario.PDFCreator.Controls.ShieldButton deletePrinterButton;
        private taldario.PDFCreator.Controls.ShieldButton addPrinterButton;
        private taldario.PDFCreator.Controls.ShieldButton renamePrinterButton;
        private taldario.PDFCreator.Controls.ListViewEx titleReplacementsListView;
        private System.Windows.Forms.ColumnHeader searchColumn;
        private System.Windows.Forms.ColumnHeader replaceColumn;
        private taldario.PDFCreator.Controls.OrientedTextLabel readOnlyOverlayLabel;
    }
}
