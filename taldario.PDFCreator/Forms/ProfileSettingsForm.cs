/*
 * Holds the state and setup of a Windows Forms dialog for editing PDF creation settings and their
 * conversion profiles. The constructor creates a token replacer and a culture-based number format,
 * builds the designer controls, fills the author, filename and directory token combo boxes from
 * TokenHelper, and adds seven action settings controls. ApplySettings must then be called with the
 * settings to edit. It translates and prepares the profile list, keeps one copy as the original
 * and one as the working Settings, and lists the profiles in the profile combo box. Setting
 * ForceSave ties the cancel button's enabled state to that flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NLog;
using taldario.Controls.TabControl;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities.Tokens;

namespace taldario.PDFCreator.Forms
{
    public partial class ProfileSettingsForm : Form
    {
        /// <summary>
        /// Working copy of the settings, exposed through Settings. ApplySettings assigns it from
        /// its own CopySettings call, apart from originalSettings.
        /// </summary>
        private PdfCreatorSettings currentSettings;

        /// <summary>
        /// Backs ForceSave. The property setter passes its inverse to SetEnabled for the cancel
        /// button.
        /// </summary>
        private bool forceSave;

        /// <summary>
        /// Set in ApplySettings by a separate CopySettings call on the same prepared input used for
        /// the working Settings copy.
        /// </summary>
        private PdfCreatorSettings originalSettings;

        /// <summary>
        /// Profile that FillProfileComboBox tries to select. While it is null, the default profile
        /// of Settings is selected instead.
        /// </summary>
        private ConversionProfile currentProfile;

        /// <summary>
        /// Created once in the constructor by CreateTokenReplacer. Because the field is readonly,
        /// it cannot be replaced afterwards.
        /// </summary>
        private readonly TokenReplacer tokenReplacer;

        /// <summary>
        /// Taken once from the culture that is current when the form is constructed. It is readonly
        /// and is not refreshed later.
        /// </summary>
        private readonly IFormatProvider numberFormat;

        /// <summary>
        /// Starts as an empty list in the constructor. The readonly field keeps that same list
        /// object for the form's lifetime.
        /// </summary>
        private readonly List<ActionControl> actionControls;

        private static readonly Logger logger;

        private bool closingHandled;

        private bool cancelClosing;

        private string ownerPassword;

        private string userPassword;

        private string signaturePassword;

        private IContainer components;

        private Button okButton;

        private Button cancelButton;

        private ColorDialog colorDialog;

        private FontDialog fontDialog;

        private Label profileLabel;

        private ComboBox profileComboBox;

        private Button addProfileButton;

        private OpenFileDialog openFileDialog;

        private FolderBrowserDialog folderBrowserDialog;

        private Label label2;

        private Panel buttonPanel;

        private Button renameProfileButton;

        private PiTabControl profileTabControl;

        private PiTabPage documentTab;

        private PiTabPage savingTab;

        private PiTabPage actionsTab;

        private PiTabPage imageFormatsTab;

        private PiTabPage pdfTab;

        private Label titleLabel;

        private TextBox titleTemplateTextBox;

        private Label titlePreviewLabel;

        private Label authorLabel;

        private ComboBox authorTokensComboBox;

        private TextBox authorTemplateTextBox;

        private Button stampFontButton;

        private Label stampTextLabel;

        private TextBox stampTextBox;

        private CheckBox stampingCheckBox;

        private Button stampColorButton;

        private Label stampFontLabel;

        private Label stampOutlineWidthLabel;

        private NumericUpDown stampOutlineWidthUpDown;

        private CheckBox stampOutlineCheckBox;

        private Label stampColorLabel;

        private Button browseBackgroundFileButton;

        private TextBox backgroundFileTextBox;

        private Label backgroundFileLabel;

        private CheckBox backgroundPageCheckBox;

        private Button resetFilenameTemplateButton;

        private Label backgroundRepeatLabel;

        private TextBox subjectTextBox;

        private Label targetDirectoryTokensLabel;

        private ComboBox directoryTokensComboBox;

        private TextBox targetDirectoryTextBox;

        private Label targetDirectoryLabel;

        private CheckBox autoSaveCheckBox;

        private ComboBox outputFormatComboBox;

        private Label outputFormatLabel;

        private Label filenameTokensLabel;

        private ComboBox filenameTokensComboBox;

        private Label filenameTemplateLabel;

        private TextBox filenameTemplateTextBox;

        private TextBox targetDirectoryPreviewTextBox;

        private Label filenamePreviewLabel;

        private ListView actionsListView;

        private ColumnHeader actionColumnHeader;

        private GroupBox imageFormatsGroupBox;

        private NumericUpDown jpegQualityUpDown;

        private Label jpegColorLabel;

        private NumericUpDown jpegDpiUpDown;

        private ComboBox jpegColorComboBox;

        private Label jpegDpiLabel;

        private Label jpegQualityLabel;

        private NumericUpDown pngDpiUpDown;

        private ComboBox pngColorComboBox;

        private Label pngColorLabel;

        private Label pngDpiLabel;

        private NumericUpDown tiffDpiUpDown;

        private ComboBox tiffColorComboBox;

        private Label tiffColorLabel;

        private Label tiffDpiLabel;

        private System.Windows.Forms.TabControl pdfTabControl;

        private TabPage pdfGeneralTab;

        private GroupBox viewGroupBox;

        private NumericUpDown startPageUpDown;

        private Label pageViewLabel;

        private ComboBox pageViewComboBox;

        private Label documentViewLabel;

        private ComboBox documentViewComboBox;

        private Label startPageLabel;

        private GroupBox colorModelGroupBox;

        private CheckBox fastWebViewCheckBox;

        private ComboBox colorModelComboBox;

        private Label colorModelLabel;

        private GroupBox pageGroupBox;

        private ComboBox autoRotateComboBox;

        private Label autoRotateLabel;

        private TabPage pdfCompressionTab;

        private GroupBox monochromeGroupBox;

        private Label monochromeDpiLabel;

        private NumericUpDown monochromeDpiUpDown;

        private CheckBox monochromeResamplingCheckBox;

        private ComboBox monochromeCompressionComboBox;

        private CheckBox compressMonochromeCheckBox;

        private GroupBox colorAndGrayGroupBox;

        private Label colorAndGrayDpiLabel;

        private NumericUpDown colorAndGrayDpiUpDown;

        private CheckBox colorAndGrayResamplingCheckBox;

        private TextBox compressionFactorTextBox;

        private Label compressionFactorLabel;

        private ComboBox colorAndGrayCompressionComboBox;

        private CheckBox compressColorAndGrayCheckBox;

        private TabPage pdfSecurityTab;

        private GroupBox permissionsGroupBox;

        private CheckBox allowPrintingCheckBox;

        private CheckBox allowCopyCheckBox;

        private CheckBox allowModifyContentsCheckBox;

        private CheckBox allowModifyAnnotationsCheckBox;

        private CheckBox degradedPrintingCheckBox;

        private CheckBox allowFillInCheckBox;

        private CheckBox allowScreenReadersCheckBox;

        private CheckBox allowAssemblyCheckBox;

        private CheckBox allowContentExtractionCheckBox;

        private GroupBox encryptionLevelGroupBox;

        private RadioButton lowEncryptionRadioButton;

        private RadioButton mediumEncryptionRadioButton;

        private RadioButton highEncryptionRadioButton;

        private CheckBox encryptionCheckBox;

        private TabPage pdfSignatureTab;

        private GroupBox visibleSignatureGroupBox;

        private Label signatureLeftXLabel;

        private Label signatureLeftYLabel;

        private Label signatureRightXLabel;

        private Label signatureRightYLabel;

        private NumericUpDown signatureLeftXUpDown;

        private NumericUpDown signatureLeftYUpDown;

        private NumericUpDown signatureRightXUpDown;

        private NumericUpDown signatureRightYUpDown;

        private NumericUpDown signatureCustomPageUpDown;

        private ComboBox signaturePositionComboBox;

        private Label signaturePositionLabel;

        private CheckBox displaySignatureCheckBox;

        private TextBox certificateFileTextBox;

        private Label certificateFileLabel;

        private TextBox signReasonTextBox;

        private TextBox signContactTextBox;

        private TextBox signLocationTextBox;

        private Label signReasonLabel;

        private Label signContactLabel;

        private Label signLocationLabel;

        private Button browseCertificateFileButton;

        private Label timeServerUrlLabel;

        private TextBox timeServerUrlTextBox;

        private CheckBox signPdfCheckBox;

        private Button signaturePasswordButton;

        private Button encryptionPasswordButton;

        private taldario.Controls.TitlePanel.TitlePanel documentTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel savingTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel actionsTitlePanel;

        private CheckBox openViewerCheckBox;

        private CheckBox openWithPdfArchitectCheckBox;

        private taldario.Controls.TitlePanel.TitlePanel imageFormatsTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel pdfTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel pdfGeneralTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel pdfCompressionTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel pdfSecurityTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel pdfSignatureTitlePanel;

        private taldario.Controls.TitlePanel.TitlePanel actionTitlePanel;

        private Button browseTargetDirectoryButton;

        private CheckBox ensureUniqueFilenamesCheckBox;

        private Button deleteProfileButton;

        private Button saveAsDefaultButton;

        private Button helpButton;

        private Panel actionSettingsPanel;

        private Label actionNameLabel;

        private Label actionDescriptionLabel;

        private PictureBox actionPictureBox;

        private Label label45;

        private ComboBox backgroundRepeatComboBox;

        private CheckBox showProgressCheckBox;

        /// <summary>
        /// Anyone can read the working settings, but only the form can replace the object, as
        /// ApplySettings does.
        /// </summary>
        public PdfCreatorSettings Settings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return currentSettings;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                currentSettings = value;
            }
        }

        /// <summary>
        /// Reading returns the stored flag. Writing also calls SetEnabled on the cancel button with
        /// the inverse, so true disables cancelling and false enables it again.
        /// </summary>
        public bool ForceSave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return forceSave;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                forceSave = value;
                SetEnabled(cancelButton, !forceSave);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProfileSettingsForm()
        {
            // PrepareInstance runs before any other constructor step, so every field and control
            // below is set up after it.
            PrepareInstance();
            // The readonly fields are assigned here, before InitializeComponent runs, so they
            // already hold values while the designer code builds the controls.
            tokenReplacer = (TokenReplacer)CreateTokenReplacer();
            numberFormat = (IFormatProvider)GetNumberFormat(GetCurrentCulture());
            actionControls = new List<ActionControl>();
            // InitializeBaseForm receives the form before its designer controls exist.
            // InitializeComponent then creates the combo boxes used by the loops below, so it must
            // run before them.
            InitializeBaseForm(this);
            InitializeComponent();

            // Each token list fills its own combo box in the order TokenHelper returns it. An
            // empty list leaves that box without items.
            foreach (string token in TokenHelper.GetTokenListForAuthor())
            {
                AddItem(GetItems(authorTokensComboBox), token);
            }

            foreach (string token in TokenHelper.GetTokenListForFilename())
            {
                AddItem(GetItems(filenameTokensComboBox), token);
            }

            foreach (string token in TokenHelper.GetTokenListForDirectory())
            {
                AddItem(GetItems(directoryTokensComboBox), token);
            }

            // Each call passes a new settings instance, so no action control object is shared. The
            // calls run in a fixed order: cover and attachment, print, e-mail client, SMTP e-mail,
            // script, FTP, then the last type.
            AddActionTab(new CoverAndAttachmentSettings());
            AddActionTab(new PrintActionSettings());
            AddActionTab(new EmailClientActionSettings());
            AddActionTab(new SmtpEmailActionSettings());
            AddActionTab(new ScriptActionSettings());
            AddActionTab(new FtpActionSettings());
            AddActionTab(new AttachMeActionSettings());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplySettings(PdfCreatorSettings settings)
        {
            // Translation and preparation run on the caller's object before any copy is made, so
            // both copies below carry their result. A null argument fails here when
            // ConversionProfiles is read.
            TranslationUtil.TranslateProfileList(settings.ConversionProfiles);
            PrepareSettings(settings);
            // Two separate CopySettings calls produce the original and the working settings. The
            // working copy goes through the private Settings setter.
            originalSettings = (PdfCreatorSettings)CopySettings(settings);
            Settings = (PdfCreatorSettings)CopySettings(settings);
            // The combo box is rebuilt last, after Settings points at the new copy, because
            // FillProfileComboBox reads the profiles from Settings.
            FillProfileComboBox();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillProfileComboBox()
        {
            // Clearing first stops entries from an earlier fill from remaining, for example when
            // ApplySettings is called a second time.
            ClearItems(GetItems(profileComboBox));

            // Items are added in list order, so combo box index i stands for
            // ConversionProfiles[i]. The index lookup below depends on this match.
            foreach (ConversionProfile profile in Settings.ConversionProfiles)
            {
                AddItem(GetItems(profileComboBox), GetProfileName(profile));
            }

            // The ?? operator uses currentProfile when it is set and otherwise the default profile
            // from Settings. IndexOf returns -1 when that profile is not in the list, and the -1
            // is passed on unchanged. For example, with three profiles where the chosen one is
            // second, the selected index is 1.
            int selectedIndex = Settings.ConversionProfiles.IndexOf(currentProfile ?? GetDefaultProfile(Settings));
            SetSelectedIndex(profileComboBox, selectedIndex);
        }
    }
}
