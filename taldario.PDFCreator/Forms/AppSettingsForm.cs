using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NLog;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Views;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : Form
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly Dictionary<string, string> _printerMapping = new Dictionary<string, string>();
        private List<Language> _translations = new List<Language>();

        private PdfCreatorSettings _pdfCreatorSettings;
        private ApplicationSettings _appSettings;
        /// <summary>
        /// This is the Designer container for the form.
        /// It is used to dispose of components properly
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        public AppSettingsForm()
        {
            //
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
            // A previewed logging level is undone when the dialog closes.
            FormClosed += ResetLoggingLevel;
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
            AppSettings = settings.ApplicationSettings.Copy();

            // This casts the enum to a combo index. It relies on the update interval combo's designer items
            // being listed in the same order as the UpdateInterval values.
            updateIntervalComboBox.SelectedIndex = (int) AppSettings.UpdateInterval;
            // Index 0 means "ask" and index 1 means "don't ask". The designer item order must
            // match.
            askSwitchDefaultPrinterComboBox.SelectedIndex = AppSettings.AskSwitchDefaultPrinter ? 0 : 1;

            loggingLevelComboBox.Items.Clear();
            foreach (
                var name in
                    Enum.GetNames(typeof (LoggingLevel)))
                loggingLevelComboBox.Items.Add(name);

            // This works because the items above were filled from Enum.GetNames in declaration
            // order. That matches the numeric value only while the LoggingLevel values are 0, 1, 2
            // and so on with no gaps.
            loggingLevelComboBox.SelectedIndex = (int) AppSettings.LoggingLevel;

            languageComboBox.Items.Clear();
            _translations = TranslationHelper.FindTranslations();

            // This sorts by native name with an ordinal comparison, so the order is by character
            // code, not by culture. For example, "Deutsch" comes before "English", and both come
            // before names that start with non-Latin letters.
            _translations.Sort((a, b) => string.Compare(a.NativeName, b.NativeName, StringComparison.Ordinal));

            foreach (var translation in _translations)
            {
                languageComboBox.Items.Add(translation.NativeName);
                // This is a prefix match. For example, a LanguageCode of "en-US" selects the
                // translation whose CommonName is "en". If several prefixes match, the last one in
                // sorted order wins. If none match, nothing is selected.
                if (AppSettings.UserLanguage.StartsWith(translation.CommonName, StringComparison.InvariantCultureIgnoreCase))
                    languageComboBox.SelectedItem = translation.NativeName;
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
                    _printerMapping.Add(printerMapping.PrinterName, printerMapping.ProfileGuid);
                }
            }

            // The profile list must exist before the printer list is built, and both read
            // _pdfCreatorSettings, which is set at the top of this method.
            RefreshDefaultProfileList();
            RefreshPrinterList();
            // This is called with null event args to bring the dependent controls up to date with
            // the initial printer selection.
            PrintersListView_SelectedIndexChanged(this, null);
            UpdateTitleReplacementList(AppSettings, false);
            UpdateApiAccessControls(AppSettings, false);
            RefreshApiAccessList();
        }

        private void RefreshApiAccessList()
        {
            apiAccessListView.Items.Clear();

            foreach (var apiAccess in AppSettings.ApiAccess)
            {
                var listItem = apiAccessListView.Items.Add(apiAccess.Active.ToString());
                listItem.SubItems.Add(apiAccess.Name);

                // Only the first entry gets selected. An empty ApiAccess list leaves nothing
                // selected.
                if (listItem.Index == 0)
                {
                    listItem.Selected = true;
                }
            }
        }

        private void RefreshDefaultProfileList()
        {
            printerProfileComboBox.Items.Clear();
            // Index 0 is always the default entry, so the profile names start at index 1.
            printerProfileComboBox.Items.Add("* " + TranslationUtil.GetTranslation("AppSettingsForm", "DefaultProfileEntry", "Default profile"));

            foreach (var profile in _pdfCreatorSettings.ConversionProfiles)
            {
                // Temporary profiles are never offered as the default.
                if (profile.Properties.Temporary)
                    continue;

                printerProfileComboBox.Items.Add(profile.Name);
            }
        }

        private void RefreshPrinterList()
        {
            printersListView.Items.Clear();
            primaryPrinterComboBox.Items.Clear();

            foreach (var printer in PrinterUtil.GetPDFCreatorPrinters())
            {
                var listItem = printersListView.Items.Add(printer);
                primaryPrinterComboBox.Items.Add(printer);
                // This is looked up once per printer, but the result is the same for every
                // printer. It is dereferenced only in the fallback branches, which assume a
                // profile with the GUID "DefaultGuid" exists.
                var defaultProfile = _pdfCreatorSettings.GetProfileByGuid(SettingsHelper.DefaultProfileGuid);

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
                        listItem.SubItems.Add("* " + TranslationUtil.GetTranslation("AppSettingsForm", "DefaultProfileEntry", "Default profile"));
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
            if (primaryPrinterComboBox.Items.Count == 0)
                return;

            // If the stored primary printer is not installed anymore, the first printer in the
            // list is selected instead.
            var index = primaryPrinterComboBox.Items.IndexOf(AppSettings.PrimaryPrinter);
            if (index < 0)
                primaryPrinterComboBox.SelectedIndex = 0;
            else
                primaryPrinterComboBox.SelectedIndex = index;

            // This runs the handler explicitly, because setting SelectedIndex to the value it
            // already has does not raise the event.
            PrimaryPrinterComboBox_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Enables the API access list and its add button unless readOnly; the overlay label
        /// shows only while they are disabled.
        /// </summary>
        private void UpdateApiAccessControls(ApplicationSettings settings, bool readOnly)
        {
            apiAccessListView.Enabled = !readOnly;
            readOnlyOverlayLabel.Visible = readOnly;
            UpdateAddApiKeyButton();
        }

        /// <summary>Shows the API access list again and enables Add while the list is editable.</summary>
        private void UpdateAddApiKeyButton()
        {
            RefreshApiAccessList();
            addApiKeyButton.Enabled = apiAccessListView.Enabled;
            ApiAccessListView_SelectedIndexChanged(this, null);
        }

        /// <summary>Makes the edited application settings the stored ones and saves them.</summary>
        private void SaveAppSettings()
        {
            _pdfCreatorSettings.ApplicationSettings = StoreAppSettings().Copy();
            _pdfCreatorSettings.Save();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Unsaved changes are dropped only when the user agrees; otherwise the dialog stays open.
            if (AppSettingsChanged() && !AskDiscardChanges())
                DialogResult = DialogResult.None;
        }

        /// <summary>The WPF question; kept apart so Cancel without changes closes without WPF.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AskDiscardChanges()
        {
            var message = TranslationUtil.GetTranslation("AppSettingsForm", "DiscardChanges", "Do you really want to discard all changes?");
            var caption = TranslationUtil.GetTranslation("AppSettingsForm", "DiscardChangesTitle", "Discard changes");
            return MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.YesNo, MessageWindowIcon.Question) == MessageWindowResponse.Yes;
        }
    }
}
