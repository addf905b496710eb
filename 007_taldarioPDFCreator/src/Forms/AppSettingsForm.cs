using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Core.Services.Logging;
using taldario.PDFCreator.Core.Services.Printing;
using taldario.PDFCreator.Core.Services.Processing;
using taldario.PDFCreator.Core.ShellIntegration;
using taldario.PDFCreator.Core.Startup.Translations;
using taldario.PDFCreator.Core.Services;
using taldario.PDFCreator.Core.Settings;
using taldario.PDFCreator.Core.Settings.Enums;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities.Pdf;
using taldario.Utilities.Forms;
using taldario.PDFCreator.Core.SettingsManagement;
using taldario.PDFCreator.Core.Startup;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : Form
    {
        private static readonly Logger Logger = LogHelper.GetLogger();
        private readonly Dictionary<string, string> _printerMapping = new Dictionary<string, string>();
        private List<Language> _translations = new List<Language>();

        private PdfCreatorSettings _pdfCreatorSettings;
        private ApplicationSettings _appSettings;
        /// <summary>
        /// This is the Designer container for the form.
        /// It is used to dispose of components properly
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnSave;
        private Button buttonDeletePrinter;
        private Button buttonExportPrinters;
        private TextBox tbOutputFilename;
        private taldario.PDFCreator.Controls.ListViewEx listViewPrinterPageCols;
        private ColumnHeader PrinterName;
        private ColumnHeader PageCol;
        private ComboBox cbAskSwitchDefaultPrinter;
        private Label lbLogLevel;
        private Label lbLegalInfo;
        private LinkLabel linkHelpPrinterMapping;
        private Button buttonLookupPrinterPageCol;
        private ComboBox cbUpdateInterval;
        private Label lbLanguage;
        private Label lbColon2;
        private ComboBox cbLanguage;
        private Button buttonChangeLogo;
        private Button btnResetLogo;
        private Label lbTooltips;
        private PictureBox pictureBoxLogo;
        private Panel panelTop;
        private taldario.Controls.TabControl.PiTabControl tabControl;
        private taldario.Controls.TabControl.PiTabPage tabPageGeneral;
        private taldario.Controls.TabControl.PiTabPage tabPageLegal;
        private taldario.PDFCreator.Controls.OptionControl optionControl1;
        private taldario.PDFCreator.Controls.OptionControl optionControl2;
        private taldario.PDFCreator.Controls.OptionControl optionControl3;
        private ColumnHeader PrinterCol;
        private ColumnHeader PrinterGapCol;
        private taldario.PDFCreator.Controls.ListViewEx listViewPrinters;
        private taldario.Controls.TabControl.PiTabPage tabPagePrinterMapping;
        private taldario.Controls.TitlePanel.TitlePanel titleTranslations;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelPrinterMapping;
        private taldario.Controls.TitlePanel.TitlePanel titleRegional;
        private taldario.Controls.TitlePanel.TitlePanel titleClaim;
        private taldario.Controls.TitlePanel.TitlePanel titleBrand;
        private taldario.Controls.TabControl.PiTabPage tabPageColors;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelLicenses;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelDebug;
        private Button buttonOpenLogFolder;
        private Button buttonResetColor;
        private ComboBox cbLogLevel;
        private Label lbConversionProfiles;
        private Button buttonDeleteProfile;
        private ComboBox cbDefaultProfile;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelFileSettings;
        private taldario.PDFCreator.Controls.OptionControl optionControl4;
        private taldario.PDFCreator.Controls.OptionControl optionControl5;
        private Button buttonAddProfile;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelPrimaryPrinter;
        private ComboBox cbPrimaryPrinter;
        private ColumnHeader DriversProfilesCol;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelErrorDialogs;
        private Button buttonAddPrinter;
        private Button buttonRenamePrinter;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Button buttonResetToDefaultColors;
        private taldario.Controls.TabControl.PiTabPage tabPageApiAccess;
        private taldario.Controls.TitlePanel.TitlePanel titlePanelApiAccess;
        private Button buttonDeleteApiAccess;
        private Button buttonAddApiAccess;
        private ListView listViewApiAccess;
        private ColumnHeader ApiAccessActiveCol;
        private ColumnHeader ApiAccessUserNameCol;
        private Button buttonChangePassword;
        private Button btnExport;
        private taldario.PDFCreator.Controls.OrientedTextLabel orientedTextLabel_ApiServerActive;
        private Button button2;
        
        public AppSettingsForm()
        {
            //
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }

        public ApplicationSettings AppSettings
        {
            get { return _appSettings; }
            private set { _appSettings = value; }
        }

        public void ApplyAppSettings(PdfCreatorSettings settings)
        {
            _pdfCreatorSettings = settings;

            // The form edits a clone, so Cancel leaves the live settings unchanged. The caller
            // reads the edited copy back through the AppSettings property.
            AppSettings = settings.ApplicationSettings.Clone();

            // This casts the enum to a combo index. It relies on cbUpdateInterval's designer items
            // being listed in the same order as the UpdateInterval values.
            cbUpdateInterval.SelectedIndex = (int) AppSettings.UpdateInterval;
            // Index 0 means "ask" and index 1 means "don't ask". The designer item order must
            // match.
            cbAskSwitchDefaultPrinter.SelectedIndex = AppSettings.AskSwitchDefaultPrinter ? 0 : 1;

            cbLogLevel.Items.Clear();
            foreach (
                var name in
                    Enum.GetNames(typeof (LoggingLevel)))
                cbLogLevel.Items.Add(name);

            // This works because the items above were filled from Enum.GetNames in declaration
            // order. That matches the numeric value only while the LoggingLevel values are 0, 1, 2
            // and so on with no gaps.
            cbLogLevel.SelectedIndex = (int) AppSettings.LoggingLevel;

            cbLanguage.Items.Clear();
            _translations = Translator.FindTranslations("Languages");

            // This sorts by native name with an ordinal comparison, so the order is by character
            // code, not by culture. For example, "Deutsch" comes before "English", and both come
            // before names that start with non-Latin letters.
            _translations.Sort((a, b) => string.Compare(a.NativeName, b.NativeName, StringComparison.Ordinal));

            foreach (var translation in _translations)
            {
                cbLanguage.Items.Add(translation.NativeName);
                // This is a prefix match. For example, a LanguageCode of "en-US" selects the
                // translation whose CommonName is "en". If several prefixes match, the last one in
                // sorted order wins. If none match, nothing is selected.
                if (AppSettings.LanguageCode.StartsWith(translation.CommonName, StringComparison.InvariantCultureIgnoreCase))
                    cbLanguage.SelectedItem = translation.NativeName;
            }

            var printers = PrinterUtil.GetPDFCreatorPrinters();

            _printerMapping.Clear();
            foreach (var printerMapping in AppSettings.PrinterMappings)
            {
                // Mappings for printers that are no longer installed are dropped. Printers that
                // have no mapping are filled in later by RefreshPrinterList. The PrinterName
                // values must be unique, because Dictionary.Add throws on a duplicate key.
                if (printers.Contains(printerMapping.PrinterName))
                {
                    _printerMapping.Add(printerMapping.PrinterName, printerMapping.PrinterPageCol);
                }
            }

            // The profile list must exist before the printer list is built, and both read
            // _pdfCreatorSettings, which is set at the top of this method.
            RefreshDefaultProfileList();
            RefreshPrinterList();
            // This is called with null event args to bring the dependent controls up to date with
            // the initial printer selection.
            listViewPrinters_SelectedIndexChanged(this, null);
            UpdateApiAccessControls(AppSettings, false);
            RefreshApiAccessList();
        }

        private void RefreshApiAccessList()
        {
            listViewApiAccess.Items.Clear();

            foreach (var apiAccess in AppSettings.ApiAccess)
            {
                var listItem = listViewApiAccess.Items.Add(apiAccess.Active.ToString());
                listItem.SubItems.Add(apiAccess.UserName);

                // Only the first entry gets selected. After that, SelectedItems is no longer
                // empty. An empty ApiAccess list leaves nothing selected.
                if (listViewApiAccess.SelectedItems.Count == 0)
                {
                    listItem.Selected = true;
                }
            }
        }

        private void RefreshDefaultProfileList()
        {
            cbDefaultProfile.Items.Clear();
            // Index 0 is always the default entry, so the profile names start at index 1.
            cbDefaultProfile.Items.Add("* " + Translator.GetTranslation("AppSettingsForm", "DefaultProfileEntry", "Default profile"));

            foreach (var profile in _pdfCreatorSettings.ConversionProfiles)
            {
                // Temporary profiles are never offered as the default.
                if (profile.Properties.Temporary)
                    continue;

                cbDefaultProfile.Items.Add(profile.Name);
            }
        }

        private void RefreshPrinterList()
        {
            listViewPrinters.Items.Clear();
            cbPrimaryPrinter.Items.Clear();

            foreach (var printer in PrinterUtil.GetPDFCreatorPrinters())
            {
                var listItem = listViewPrinters.Items.Add(printer);
                cbPrimaryPrinter.Items.Add(printer);
                // This is looked up once per printer, but the result is the same for every
                // printer. It is dereferenced only in the fallback branches, which assume a
                // profile with the GUID "DefaultProfileGuid" exists.
                var defaultProfile = _pdfCreatorSettings.GetProfileByGuid("DefaultProfileGuid");

                try
                {
                    // A printer with no entry in _printerMapping throws KeyNotFoundException, and
                    // the catch below adds it with the default profile. A missing printer is
                    // expected here, not an error.
                    var profileGuid = _printerMapping[printer];

                    // An empty GUID in the mapping means "use the default profile". It shows the
                    // "* Default profile" entry, the same text as the first entry built by
                    // RefreshDefaultProfileList.
                    if (profileGuid == "")
                    {
                        listItem.SubItems.Add("");
                        listItem.SubItems.Add("* " + Translator.GetTranslation("AppSettingsForm", "DefaultProfileEntry", "Default profile"));
                    }
                    else
                    {
                        var profile = _pdfCreatorSettings.GetProfileByGuid(profileGuid);
                        if (profile != null)
                        {
                            listItem.SubItems.Add("");
                            listItem.SubItems.Add(profile.Name);
                        }
                        else
                        {
                            Logger.Error("The profile " + profileGuid + " mapped to the printer " + printer + " does not exist. The default profile is used instead.");
                            listItem.SubItems.Add("");
                            listItem.SubItems.Add(defaultProfile.Name);
                            // The mapping points to a profile that no longer exists, so it is
                            // rewritten in memory to the default profile's GUID. Only the
                            // displayed mapping changes; AppSettings.PrinterMappings is not
                            // touched here.
                            _printerMapping[printer] = defaultProfile.Guid;
                        }
                    }
                }
                catch (KeyNotFoundException)
                {
                    Logger.Warn(printer + " was not in the printer-profile mapping! Adding it now.");
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add(defaultProfile.Name);

                    _printerMapping.Add(printer, defaultProfile.Guid);
                }
            }

            // With no PDFCreator printers, nothing is selected and the selection-changed handler
            // is not run.
            if (cbPrimaryPrinter.Items.Count == 0)
                return;

            // If the stored primary printer is not installed anymore, the first printer in the
            // list is selected instead.
            var index = cbPrimaryPrinter.Items.IndexOf(AppSettings.PrimaryPrinter);
            if (index < 0)
                cbPrimaryPrinter.SelectedIndex = 0;
            else
                cbPrimaryPrinter.SelectedIndex = index;

            // This runs the handler explicitly, because setting SelectedIndex to the value it
            // already has does not raise the event.
            cbPrimaryPrinter_SelectedIndexChanged(this, null);
        }
    }
}
