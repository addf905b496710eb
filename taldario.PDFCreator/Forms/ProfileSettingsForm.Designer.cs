#pragma warning disable 1591

using System;
using System.Drawing;
using System.Windows.Forms;
using taldario.Controls.TabControl;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Forms {
    public partial class ProfileSettingsForm {
        /// <summary>
        /// Creates the form's controls, each on its tab page, and wires the handlers. Texts and
        /// names stay empty, as the code keeps its own texts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            okButton = new Button();
            cancelButton = new Button();
            colorDialog = new ColorDialog();
            fontDialog = new FontDialog();
            profileLabel = new Label();
            profileComboBox = new ComboBox();
            addProfileButton = new Button();
            openFileDialog = new OpenFileDialog();
            folderBrowserDialog = new FolderBrowserDialog();
            label2 = new Label();
            buttonPanel = new Panel();
            renameProfileButton = new Button();
            profileTabControl = new PiTabControl();
            documentTab = new PiTabPage();
            savingTab = new PiTabPage();
            actionsTab = new PiTabPage();
            imageFormatsTab = new PiTabPage();
            pdfTab = new PiTabPage();
            titleLabel = new Label();
            titleTemplateTextBox = new TextBox();
            titlePreviewLabel = new Label();
            authorLabel = new Label();
            authorTokensComboBox = new ComboBox();
            authorTemplateTextBox = new TextBox();
            stampFontButton = new Button();
            stampTextLabel = new Label();
            stampTextBox = new TextBox();
            stampingCheckBox = new CheckBox();
            stampColorButton = new Button();
            stampFontLabel = new Label();
            stampOutlineWidthLabel = new Label();
            stampOutlineWidthUpDown = new NumericUpDown();
            stampOutlineCheckBox = new CheckBox();
            stampColorLabel = new Label();
            browseBackgroundFileButton = new Button();
            backgroundFileTextBox = new TextBox();
            backgroundFileLabel = new Label();
            backgroundPageCheckBox = new CheckBox();
            resetFilenameTemplateButton = new Button();
            backgroundRepeatLabel = new Label();
            subjectTextBox = new TextBox();
            targetDirectoryTokensLabel = new Label();
            directoryTokensComboBox = new ComboBox();
            targetDirectoryTextBox = new TextBox();
            targetDirectoryLabel = new Label();
            autoSaveCheckBox = new CheckBox();
            outputFormatComboBox = new ComboBox();
            outputFormatLabel = new Label();
            filenameTokensLabel = new Label();
            filenameTokensComboBox = new ComboBox();
            filenameTemplateLabel = new Label();
            filenameTemplateTextBox = new TextBox();
            targetDirectoryPreviewTextBox = new TextBox();
            filenamePreviewLabel = new Label();
            actionsListView = new ListView();
            actionColumnHeader = new ColumnHeader();
            imageFormatsGroupBox = new GroupBox();
            jpegQualityUpDown = new NumericUpDown();
            jpegColorLabel = new Label();
            jpegDpiUpDown = new NumericUpDown();
            jpegColorComboBox = new ComboBox();
            jpegDpiLabel = new Label();
            jpegQualityLabel = new Label();
            pngDpiUpDown = new NumericUpDown();
            pngColorComboBox = new ComboBox();
            pngColorLabel = new Label();
            pngDpiLabel = new Label();
            tiffDpiUpDown = new NumericUpDown();
            tiffColorComboBox = new ComboBox();
            tiffColorLabel = new Label();
            tiffDpiLabel = new Label();
            pdfTabControl = new System.Windows.Forms.TabControl();
            pdfGeneralTab = new TabPage();
            viewGroupBox = new GroupBox();
            startPageUpDown = new NumericUpDown();
            pageViewLabel = new Label();
            pageViewComboBox = new ComboBox();
            documentViewLabel = new Label();
            documentViewComboBox = new ComboBox();
            startPageLabel = new Label();
            colorModelGroupBox = new GroupBox();
            fastWebViewCheckBox = new CheckBox();
            colorModelComboBox = new ComboBox();
            colorModelLabel = new Label();
            pageGroupBox = new GroupBox();
            autoRotateComboBox = new ComboBox();
            autoRotateLabel = new Label();
            pdfCompressionTab = new TabPage();
            monochromeGroupBox = new GroupBox();
            monochromeDpiLabel = new Label();
            monochromeDpiUpDown = new NumericUpDown();
            monochromeResamplingCheckBox = new CheckBox();
            monochromeCompressionComboBox = new ComboBox();
            compressMonochromeCheckBox = new CheckBox();
            colorAndGrayGroupBox = new GroupBox();
            colorAndGrayDpiLabel = new Label();
            colorAndGrayDpiUpDown = new NumericUpDown();
            colorAndGrayResamplingCheckBox = new CheckBox();
            compressionFactorTextBox = new TextBox();
            compressionFactorLabel = new Label();
            colorAndGrayCompressionComboBox = new ComboBox();
            compressColorAndGrayCheckBox = new CheckBox();
            pdfSecurityTab = new TabPage();
            permissionsGroupBox = new GroupBox();
            allowPrintingCheckBox = new CheckBox();
            allowCopyCheckBox = new CheckBox();
            allowModifyContentsCheckBox = new CheckBox();
            allowModifyAnnotationsCheckBox = new CheckBox();
            degradedPrintingCheckBox = new CheckBox();
            allowFillInCheckBox = new CheckBox();
            allowScreenReadersCheckBox = new CheckBox();
            allowAssemblyCheckBox = new CheckBox();
            allowContentExtractionCheckBox = new CheckBox();
            encryptionLevelGroupBox = new GroupBox();
            lowEncryptionRadioButton = new RadioButton();
            mediumEncryptionRadioButton = new RadioButton();
            highEncryptionRadioButton = new RadioButton();
            encryptionCheckBox = new CheckBox();
            pdfSignatureTab = new TabPage();
            visibleSignatureGroupBox = new GroupBox();
            signatureLeftXLabel = new Label();
            signatureLeftYLabel = new Label();
            signatureRightXLabel = new Label();
            signatureRightYLabel = new Label();
            signatureLeftXUpDown = new NumericUpDown();
            signatureLeftYUpDown = new NumericUpDown();
            signatureRightXUpDown = new NumericUpDown();
            signatureRightYUpDown = new NumericUpDown();
            signatureCustomPageUpDown = new NumericUpDown();
            signaturePositionComboBox = new ComboBox();
            signaturePositionLabel = new Label();
            displaySignatureCheckBox = new CheckBox();
            certificateFileTextBox = new TextBox();
            certificateFileLabel = new Label();
            signReasonTextBox = new TextBox();
            signContactTextBox = new TextBox();
            signLocationTextBox = new TextBox();
            signReasonLabel = new Label();
            signContactLabel = new Label();
            signLocationLabel = new Label();
            browseCertificateFileButton = new Button();
            timeServerUrlLabel = new Label();
            timeServerUrlTextBox = new TextBox();
            signPdfCheckBox = new CheckBox();
            signaturePasswordButton = new Button();
            encryptionPasswordButton = new Button();
            documentTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            savingTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            actionsTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            openViewerCheckBox = new CheckBox();
            openWithPdfArchitectCheckBox = new CheckBox();
            imageFormatsTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            pdfTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            pdfGeneralTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            pdfCompressionTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            pdfSecurityTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            pdfSignatureTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            actionTitlePanel = new taldario.Controls.TitlePanel.TitlePanel();
            browseTargetDirectoryButton = new Button();
            ensureUniqueFilenamesCheckBox = new CheckBox();
            deleteProfileButton = new Button();
            saveAsDefaultButton = new Button();
            helpButton = new Button();
            actionSettingsPanel = new Panel();
            actionNameLabel = new Label();
            actionDescriptionLabel = new Label();
            actionPictureBox = new PictureBox();
            label45 = new Label();
            backgroundRepeatComboBox = new ComboBox();
            showProgressCheckBox = new CheckBox();
            autoSaveDelay = new NumericUpDown();
            coverPageCheckBox = new CheckBox();
            coverPageFileTextBox = new TextBox();
            pageOrientationComboBox = new ComboBox();
            printerNameTextBox = new TextBox();
            printingCheckBox = new CheckBox();
            requireUserPasswordCheckBox = new CheckBox();
            selectPrinterComboBox = new ComboBox();
            showAllNotificationsCheckBox = new CheckBox();
            showSaveDialogCheckBox = new CheckBox();
            skipPrintDialogCheckBox = new CheckBox();
            timeServerLoginTextBox = new TextBox();
            viewerOpenBookmarksCheckBox = new CheckBox();

            // Form frame: profile row on top, the tabs, OK/Cancel/help below.
            SuspendLayout();
            ClientSize = new Size(780, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Put(this, profileLabel, 10, 14);
            Put(this, profileComboBox, 80, 10, 260).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(this, addProfileButton, 350, 9);
            Put(this, renameProfileButton, 430, 9);
            Put(this, deleteProfileButton, 510, 9);
            Put(this, saveAsDefaultButton, 590, 9, 100);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 45;
            Put(buttonPanel, label2, 110, 15);
            Put(buttonPanel, helpButton, 10, 10);
            Put(buttonPanel, okButton, 590, 10);
            Put(buttonPanel, cancelButton, 680, 10);
            Controls.Add(buttonPanel);
            Put(this, profileTabControl, 10, 40, 760).Height = 510;
            profileTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            var pages = new TabPage[] { documentTab, savingTab, actionsTab, imageFormatsTab, pdfTab, pdfGeneralTab, pdfCompressionTab, pdfSecurityTab, pdfSignatureTab };
            var panels = new[] { documentTitlePanel, savingTitlePanel, actionsTitlePanel, imageFormatsTitlePanel, pdfTitlePanel, pdfGeneralTitlePanel, pdfCompressionTitlePanel, pdfSecurityTitlePanel, pdfSignatureTitlePanel };
            for (int i = 0; i < pages.Length; i++)
            {
                panels[i].Dock = DockStyle.Fill;
                pages[i].Controls.Add(panels[i]);
                (i < 5 ? (Control)profileTabControl : pdfTabControl).Controls.Add(pages[i]);
            }

            // Document: title, author, subject and profile name; stamping; background page.
            var c = documentTitlePanel.Content;
            Put(c, titleLabel, 10, 13);
            Put(c, titleTemplateTextBox, 120, 10, 400);
            Put(c, titlePreviewLabel, 530, 13, 200);
            Put(c, authorLabel, 10, 43);
            Put(c, authorTemplateTextBox, 120, 40, 400);
            Put(c, authorTokensComboBox, 530, 40, 180).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(c, subjectTextBox, 120, 70, 400);
            Put(c, stampingCheckBox, 10, 143);
            Put(c, stampTextLabel, 30, 143);
            Put(c, stampTextBox, 120, 140, 400);
            Put(c, stampFontLabel, 120, 173);
            Put(c, stampFontButton, 220, 170, 200);
            Put(c, stampColorLabel, 440, 173);
            Put(c, stampColorButton, 520, 170, 40);
            Put(c, stampOutlineCheckBox, 120, 203);
            Put(c, stampOutlineWidthLabel, 300, 203);
            Put(c, stampOutlineWidthUpDown, 400, 200, 60);
            Put(c, backgroundPageCheckBox, 10, 253);
            Put(c, backgroundFileLabel, 30, 253);
            Put(c, backgroundFileTextBox, 120, 250, 400);
            Put(c, browseBackgroundFileButton, 530, 249);
            Put(c, backgroundRepeatLabel, 120, 283);
            Put(c, backgroundRepeatComboBox, 220, 280, 200).DropDownStyle = ComboBoxStyle.DropDownList;

            // Saving: file name, output format, automatic saving, what happens after saving.
            c = savingTitlePanel.Content;
            Put(c, filenameTemplateLabel, 10, 13);
            Put(c, filenameTemplateTextBox, 120, 10, 400);
            Put(c, filenameTokensLabel, 530, 13);
            Put(c, filenameTokensComboBox, 580, 10, 160).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(c, filenamePreviewLabel, 120, 40, 500);
            Put(c, resetFilenameTemplateButton, 120, 65);
            Put(c, outputFormatLabel, 10, 103);
            Put(c, outputFormatComboBox, 120, 100, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(c, autoSaveCheckBox, 10, 143);
            Put(c, targetDirectoryLabel, 30, 173);
            Put(c, targetDirectoryTextBox, 120, 170, 400);
            Put(c, browseTargetDirectoryButton, 530, 169);
            Put(c, targetDirectoryTokensLabel, 530, 203);
            Put(c, directoryTokensComboBox, 580, 200, 160).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(c, targetDirectoryPreviewTextBox, 120, 200, 400).ReadOnly = true;
            Put(c, ensureUniqueFilenamesCheckBox, 120, 233);
            Put(c, autoSaveDelay, 400, 230, 60).Maximum = 3600;
            Put(c, openViewerCheckBox, 10, 273);
            Put(c, openWithPdfArchitectCheckBox, 200, 273);
            Put(c, showProgressCheckBox, 10, 303);
            Put(c, skipPrintDialogCheckBox, 200, 303);
            Put(c, showSaveDialogCheckBox, 390, 303);
            Put(c, showAllNotificationsCheckBox, 580, 303);

            // Actions: the list of actions with a check box each, and the selected action's panel.
            c = actionsTitlePanel.Content;
            Put(c, actionsListView, 10, 10, 200).Height = 420;
            actionsListView.View = View.Details;
            actionsListView.CheckBoxes = true;
            actionsListView.FullRowSelect = true;
            actionsListView.MultiSelect = false;
            actionsListView.HideSelection = false;
            actionsListView.HeaderStyle = ColumnHeaderStyle.None;
            actionColumnHeader.Width = 180;
            actionsListView.Columns.Add(actionColumnHeader);
            Put(c, actionTitlePanel, 220, 10, 520).Height = 420;
            Put(actionTitlePanel.Content, actionPictureBox, 0, 0, 40).Height = 40;
            Put(actionTitlePanel.Content, actionNameLabel, 50, 0, 460);
            Put(actionTitlePanel.Content, actionDescriptionLabel, 50, 20, 460);
            Put(actionTitlePanel.Content, actionSettingsPanel, 0, 50, 520).Height = 340;

            // Image formats: colour, resolution and quality of JPEG, PNG and TIFF.
            c = imageFormatsTitlePanel.Content;
            Put(c, imageFormatsGroupBox, 10, 10, 720).Height = 200;
            Put(imageFormatsGroupBox, jpegColorLabel, 10, 23);
            Put(imageFormatsGroupBox, jpegColorComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(imageFormatsGroupBox, jpegDpiLabel, 340, 23);
            Dpi(Put(imageFormatsGroupBox, jpegDpiUpDown, 420, 20, 70));
            Put(imageFormatsGroupBox, jpegQualityLabel, 510, 23);
            Range(Put(imageFormatsGroupBox, jpegQualityUpDown, 590, 20, 70), 1, 100, 75);
            Put(imageFormatsGroupBox, pngColorLabel, 10, 73);
            Put(imageFormatsGroupBox, pngColorComboBox, 120, 70, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(imageFormatsGroupBox, pngDpiLabel, 340, 73);
            Dpi(Put(imageFormatsGroupBox, pngDpiUpDown, 420, 70, 70));
            Put(imageFormatsGroupBox, tiffColorLabel, 10, 123);
            Put(imageFormatsGroupBox, tiffColorComboBox, 120, 120, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(imageFormatsGroupBox, tiffDpiLabel, 340, 123);
            Dpi(Put(imageFormatsGroupBox, tiffDpiUpDown, 420, 120, 70));

            // PDF: the inner tabs general, compression, security and signature.
            pdfTabControl.Dock = DockStyle.Fill;
            pdfTitlePanel.Content.Controls.Add(pdfTabControl);
            c = pdfGeneralTitlePanel.Content;
            Put(c, viewGroupBox, 10, 10, 340).Height = 150;
            Put(viewGroupBox, pageViewLabel, 10, 23);
            Put(viewGroupBox, pageViewComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(viewGroupBox, documentViewLabel, 10, 53);
            Put(viewGroupBox, documentViewComboBox, 120, 50, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(viewGroupBox, startPageLabel, 10, 83);
            Range(Put(viewGroupBox, startPageUpDown, 120, 80, 70), 1, 10000, 1);
            Put(viewGroupBox, viewerOpenBookmarksCheckBox, 10, 113);
            Put(c, colorModelGroupBox, 360, 10, 340).Height = 150;
            Put(colorModelGroupBox, colorModelLabel, 10, 23);
            Put(colorModelGroupBox, colorModelComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(colorModelGroupBox, fastWebViewCheckBox, 10, 53);
            Put(c, pageGroupBox, 10, 170, 340).Height = 90;
            Put(pageGroupBox, autoRotateLabel, 10, 23);
            Put(pageGroupBox, autoRotateComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(pageGroupBox, pageOrientationComboBox, 120, 50, 200).DropDownStyle = ComboBoxStyle.DropDownList;

            c = pdfCompressionTitlePanel.Content;
            Put(c, colorAndGrayGroupBox, 10, 10, 700).Height = 130;
            Put(colorAndGrayGroupBox, compressColorAndGrayCheckBox, 10, 23);
            Put(colorAndGrayGroupBox, colorAndGrayCompressionComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(colorAndGrayGroupBox, compressionFactorLabel, 340, 23);
            Put(colorAndGrayGroupBox, compressionFactorTextBox, 420, 20, 80);
            Put(colorAndGrayGroupBox, colorAndGrayResamplingCheckBox, 120, 63);
            Put(colorAndGrayGroupBox, colorAndGrayDpiLabel, 340, 63);
            Dpi(Put(colorAndGrayGroupBox, colorAndGrayDpiUpDown, 420, 60, 70));
            Put(c, monochromeGroupBox, 10, 150, 700).Height = 110;
            Put(monochromeGroupBox, compressMonochromeCheckBox, 10, 23);
            Put(monochromeGroupBox, monochromeCompressionComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Put(monochromeGroupBox, monochromeResamplingCheckBox, 120, 63);
            Put(monochromeGroupBox, monochromeDpiLabel, 340, 63);
            Dpi(Put(monochromeGroupBox, monochromeDpiUpDown, 420, 60, 70));

            c = pdfSecurityTitlePanel.Content;
            Put(c, encryptionCheckBox, 10, 13);
            Put(c, requireUserPasswordCheckBox, 200, 13);
            Put(c, encryptionPasswordButton, 400, 9, 120);
            Put(c, encryptionLevelGroupBox, 10, 40, 220).Height = 130;
            Put(encryptionLevelGroupBox, lowEncryptionRadioButton, 10, 25);
            Put(encryptionLevelGroupBox, mediumEncryptionRadioButton, 10, 55);
            Put(encryptionLevelGroupBox, highEncryptionRadioButton, 10, 85);
            Put(c, permissionsGroupBox, 240, 40, 470).Height = 200;
            var permissions = new[] { allowPrintingCheckBox, allowCopyCheckBox, allowModifyContentsCheckBox, allowModifyAnnotationsCheckBox, degradedPrintingCheckBox, allowFillInCheckBox, allowScreenReadersCheckBox, allowAssemblyCheckBox, allowContentExtractionCheckBox };
            for (int i = 0; i < permissions.Length; i++)
                Put(permissionsGroupBox, permissions[i], 10 + 230 * (i / 5), 25 + 30 * (i % 5));

            c = pdfSignatureTitlePanel.Content;
            Put(c, signPdfCheckBox, 10, 13);
            var signatureLabels = new[] { certificateFileLabel, signReasonLabel, signContactLabel, signLocationLabel, timeServerUrlLabel };
            var signatureTexts = new[] { certificateFileTextBox, signReasonTextBox, signContactTextBox, signLocationTextBox, timeServerUrlTextBox, timeServerLoginTextBox };
            for (int i = 0; i < signatureTexts.Length; i++)
            {
                if (i < signatureLabels.Length)
                    Put(c, signatureLabels[i], 10, 43 + 30 * i);
                Put(c, signatureTexts[i], 120, 40 + 30 * i, 400);
            }
            Put(c, browseCertificateFileButton, 530, 39);
            Put(c, signaturePasswordButton, 610, 39, 100);
            Put(c, displaySignatureCheckBox, 10, 223);
            Put(c, visibleSignatureGroupBox, 10, 245, 700).Height = 110;
            Put(visibleSignatureGroupBox, signaturePositionLabel, 10, 23);
            Put(visibleSignatureGroupBox, signaturePositionComboBox, 120, 20, 200).DropDownStyle = ComboBoxStyle.DropDownList;
            Range(Put(visibleSignatureGroupBox, signatureCustomPageUpDown, 340, 20, 70), 1, 10000, 1);
            var corners = new[] { signatureLeftXUpDown, signatureLeftYUpDown, signatureRightXUpDown, signatureRightYUpDown };
            var cornerLabels = new[] { signatureLeftXLabel, signatureLeftYLabel, signatureRightXLabel, signatureRightYLabel };
            for (int i = 0; i < corners.Length; i++)
            {
                Put(visibleSignatureGroupBox, cornerLabels[i], 10 + 170 * i, 63);
                Range(Put(visibleSignatureGroupBox, corners[i], 90 + 170 * i, 60, 70), 0, 10000, 0);
            }
            Range(stampOutlineWidthUpDown, 0, 100, 0);

            // The enum choices, in the order of their values: the form casts SelectedIndex to them.
            Items<OutputFormat>(outputFormatComboBox);
            Items<JpegColor>(jpegColorComboBox);
            Items<PngColor>(pngColorComboBox);
            Items<TiffColor>(tiffColorComboBox);
            Items<PageView>(pageViewComboBox);
            Items<DocumentView>(documentViewComboBox);
            Items<ColorModel>(colorModelComboBox);
            Items<AutoRotate>(autoRotateComboBox);
            Items<CompressionMonochrome>(monochromeCompressionComboBox);
            Items<CompressionColorAndGray>(colorAndGrayCompressionComboBox);
            Items<SignaturePosition>(signaturePositionComboBox);
            Items<BackgroundRepeat>(backgroundRepeatComboBox);
            Items<PageOrientation>(pageOrientationComboBox);
            Items<SelectPrinter>(selectPrinterComboBox);

            // The handlers.
            Load += ProfileSettingsForm_Load;
            FormClosing += ProfileSettingsForm_FormClosing;
            KeyDown += ProfileSettingsForm_KeyDown;
            profileComboBox.SelectedIndexChanged += CmbProfiles_SelectedIndexChanged;
            addProfileButton.Click += BtnAddProfile_Click;
            renameProfileButton.Click += renameProfileButton_Click;
            deleteProfileButton.Click += deleteProfileButton_Click;
            saveAsDefaultButton.Click += BtnSaveDefault_Click;
            okButton.Click += BtnOk_Click;
            cancelButton.Click += BtnCancel_Click;
            helpButton.Click += (sender, e) => ShowHelpForCurrentTab();
            titleTemplateTextBox.TextChanged += titleTemplateTextBox_TextChanged;
            authorTokensComboBox.SelectedIndexChanged += (sender, e) => InsertTokenIntoTextBox(authorTemplateTextBox, authorTokensComboBox);
            stampingCheckBox.CheckedChanged += stampingCheckBox_CheckedChanged;
            stampOutlineCheckBox.CheckedChanged += stampOutlineCheckBox_CheckedChanged;
            stampFontButton.Click += stampFontButton_Click;
            stampColorButton.Click += stampColorButton_Click;
            backgroundPageCheckBox.CheckedChanged += backgroundPageCheckBox_CheckedChanged;
            browseBackgroundFileButton.Click += browseBackgroundFileButton_Click;
            filenameTemplateTextBox.TextChanged += filenameTemplateTextBox_TextChanged;
            filenameTokensComboBox.SelectedIndexChanged += filenameTokensComboBox_SelectedIndexChanged;
            resetFilenameTemplateButton.Click += ResetTemplateButton_Click;
            autoSaveCheckBox.CheckedChanged += autoSaveCheckBox_CheckedChanged;
            targetDirectoryTextBox.TextChanged += targetDirectoryTextBox_TextChanged;
            browseTargetDirectoryButton.Click += browseTargetDirectoryButton_Click;
            directoryTokensComboBox.SelectedIndexChanged += targetDirectoryTokensComboBox_SelectedIndexChanged;
            openViewerCheckBox.CheckedChanged += openViewerCheckBox_CheckedChanged;
            openWithPdfArchitectCheckBox.CheckedChanged += OpenWithPdfArchitectCheckBox_CheckedChanged;
            actionsListView.ItemChecked += OnActionItemChecked;
            actionsListView.SelectedIndexChanged += actionsListView_SelectedIndexChanged;
            colorModelComboBox.SelectedIndexChanged += colorModelComboBox_SelectedIndexChanged;
            compressColorAndGrayCheckBox.CheckedChanged += compressColorAndGrayCheckBox_CheckedChanged;
            colorAndGrayCompressionComboBox.SelectedIndexChanged += colorAndGrayCompressionComboBox_SelectedIndexChanged;
            colorAndGrayResamplingCheckBox.CheckedChanged += colorAndGrayResamplingCheckBox_CheckedChanged;
            compressionFactorTextBox.TextChanged += compressionFactorTextBox_TextChanged;
            compressionFactorTextBox.Leave += compressionFactorTextBox_Leave;
            compressMonochromeCheckBox.CheckedChanged += compressMonochromeCheckBox_CheckedChanged;
            monochromeResamplingCheckBox.CheckedChanged += monochromeResamplingCheckBox_CheckedChanged;
            encryptionCheckBox.CheckedChanged += checkBoxEncryptPDF_CheckedChanged;
            lowEncryptionRadioButton.CheckedChanged += lowEncryptionRadioButton_CheckedChanged;
            allowPrintingCheckBox.CheckedChanged += checkBoxAllowPrinting_CheckedChanged;
            encryptionPasswordButton.Click += EncryptionPasswordButton_Click;
            signPdfCheckBox.CheckedChanged += checkBoxSignPdf_CheckedChanged;
            displaySignatureCheckBox.CheckedChanged += checkBoxDisplaySignature_CheckedChanged;
            signaturePositionComboBox.SelectedIndexChanged += comboBoxSignaturePage_SelectedIndexChanged;
            certificateFileTextBox.TextChanged += SignatureSettings_Changed;
            browseCertificateFileButton.Click += buttonCertificateFileBrowse_Click;
            signaturePasswordButton.Click += SignaturePasswordButton_Click;
            ResumeLayout(false);
        }

        private static T Put<T>(Control parent, T control, int x, int y, int width = 0) where T : Control
        {
            control.Location = new Point(x, y);
            if (width > 0)
                control.Width = width;
            if (control is CheckBox || control is RadioButton || control is Label && width == 0)
                control.AutoSize = true;
            parent.Controls.Add(control);
            return control;
        }

        private static void Range(NumericUpDown upDown, int minimum, int maximum, int value)
        {
            upDown.Minimum = minimum;
            upDown.Maximum = maximum;
            upDown.Value = value;
        }

        /// <summary>Resolutions from 1 to 2400 dpi.</summary>
        private static void Dpi(NumericUpDown upDown)
        {
            Range(upDown, 1, 2400, 150);
        }

        private static void Items<TEnum>(ComboBox comboBox)
        {
            comboBox.Items.AddRange(Enum.GetNames(typeof(TEnum)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetControlsEnabled(bool enabled) {
            titleTemplateTextBox.Enabled = enabled;
            authorTemplateTextBox.Enabled = enabled;
            authorTokensComboBox.Enabled = enabled;
            stampingCheckBox.Enabled = enabled;
            stampTextBox.Enabled = enabled;
            stampFontButton.Enabled = enabled;
            stampColorButton.Enabled = enabled;
            stampOutlineCheckBox.Enabled = enabled;
            stampOutlineWidthUpDown.Enabled = enabled;
            backgroundPageCheckBox.Enabled = enabled;
            backgroundFileTextBox.Enabled = enabled;
            browseBackgroundFileButton.Enabled = enabled;
            backgroundRepeatComboBox.Enabled = enabled;
            autoSaveCheckBox.Enabled = enabled;
            targetDirectoryTextBox.Enabled = enabled;
            directoryTokensComboBox.Enabled = enabled;
            browseTargetDirectoryButton.Enabled = enabled;
            ensureUniqueFilenamesCheckBox.Enabled = enabled;
            filenameTemplateTextBox.Enabled = enabled;
            filenameTokensComboBox.Enabled = enabled;
            outputFormatComboBox.Enabled = enabled;
            foreach (Controls.ActionControl actionControl in actionControls) {
                actionControl.Enabled = enabled;
            }
            jpegColorComboBox.Enabled = enabled;
            jpegQualityUpDown.Enabled = enabled;
            jpegDpiUpDown.Enabled = enabled;
            pngColorComboBox.Enabled = enabled;
            pngDpiUpDown.Enabled = enabled;
            tiffColorComboBox.Enabled = enabled;
            tiffDpiUpDown.Enabled = enabled;
            autoRotateComboBox.Enabled = enabled;
            colorModelComboBox.Enabled = enabled;
            fastWebViewCheckBox.Enabled = enabled;
            pageViewComboBox.Enabled = enabled;
            documentViewComboBox.Enabled = enabled;
            startPageUpDown.Enabled = enabled;
            compressColorAndGrayCheckBox.Enabled = enabled;
            colorAndGrayCompressionComboBox.Enabled = enabled;
            colorAndGrayResamplingCheckBox.Enabled = enabled;
            colorAndGrayDpiUpDown.Enabled = enabled;
            compressMonochromeCheckBox.Enabled = enabled;
            monochromeCompressionComboBox.Enabled = enabled;
            monochromeResamplingCheckBox.Enabled = enabled;
            monochromeDpiUpDown.Enabled = enabled;
            encryptionCheckBox.Enabled = enabled;
            encryptionLevelGroupBox.Enabled = enabled;
            permissionsGroupBox.Enabled = enabled;
            mediumEncryptionRadioButton.Enabled = enabled;
            highEncryptionRadioButton.Enabled = enabled;
            lowEncryptionRadioButton.Enabled = enabled;
            allowPrintingCheckBox.Enabled = enabled;
            allowCopyCheckBox.Enabled = enabled;
            allowModifyContentsCheckBox.Enabled = enabled;
            allowModifyAnnotationsCheckBox.Enabled = enabled;
            degradedPrintingCheckBox.Enabled = enabled;
            allowFillInCheckBox.Enabled = enabled;
            allowScreenReadersCheckBox.Enabled = enabled;
            allowAssemblyCheckBox.Enabled = enabled;
            signPdfCheckBox.Enabled = enabled;
            certificateFileTextBox.Enabled = enabled;
            signReasonTextBox.Enabled = enabled;
            signContactTextBox.Enabled = enabled;
            signLocationTextBox.Enabled = enabled;
            timeServerUrlTextBox.Enabled = enabled;
            displaySignatureCheckBox.Enabled = enabled;
            signaturePositionComboBox.Enabled = enabled;
            signatureCustomPageUpDown.Enabled = enabled;
            signatureLeftXUpDown.Enabled = enabled;
            signatureLeftYUpDown.Enabled = enabled;
            signatureRightXUpDown.Enabled = enabled;
            signatureRightYUpDown.Enabled = enabled;
        }
    }
}

#pragma warning restore 1591
