/*
 * Adds to ProfileSettingsForm the control fields kept outside the designer list, plus thin helpers
 * around profiles, combo boxes and fonts. Several helpers read the form's own state.
 * MatchesCurrentProfile compares against currentProfile. IsDeletableProfile and IsRenamableProfile
 * look profiles up in Settings by Guid. SetAutoSaveControls and the compression handler call other
 * event handlers directly, so dependent controls update even when no CheckedChanged event fires.
 */
using System;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;

namespace taldario.PDFCreator.Forms
{
    /// <summary>
    /// The controls declared apart from the designer's list, and the small helpers the form's
    /// methods call.
    /// </summary>
    public partial class ProfileSettingsForm
    {
        private NumericUpDown autoSaveDelay;
        private CheckBox coverPageCheckBox;
        private TextBox coverPageFileTextBox;
        private ComboBox pageOrientationComboBox;
        private TextBox printerNameTextBox;
        private CheckBox printingCheckBox;
        private CheckBox requireUserPasswordCheckBox;
        private ComboBox selectPrinterComboBox;
        private CheckBox showAllNotificationsCheckBox;
        private CheckBox showSaveDialogCheckBox;
        private CheckBox skipPrintDialogCheckBox;
        private TextBox timeServerLoginTextBox;
        private CheckBox viewerOpenBookmarksCheckBox;

        /// <summary>Matches the stored profile with the Guid of the profile being edited.</summary>
        private Func<ConversionProfile, bool> MatchesCurrentProfile => profile => profile.Guid == currentProfile.Guid;

        /// <summary>The shared handler of both compression checkboxes.</summary>
        private void cbCompression_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers run whichever checkbox changed, so each brings its own dependent
            // controls up to date from a single event.
            compressColorAndGrayCheckBox_CheckedChanged(sender, e);
            compressMonochromeCheckBox_CheckedChanged(sender, e);
        }

        private void ShowHelp(HelpTopic topic)
        {
            UserGuideHelper.ShowHelp(this, topic);
        }

        private static void PrepareInstance()
        {
        }

        private static object CreateTokenReplacer()
        {
            return TokenHelper.TokenReplacerWithPlaceHolders;
        }

        private static CultureInfo GetCurrentCulture()
        {
            return CultureInfo.CurrentCulture;
        }

        private static object GetNumberFormat(CultureInfo culture)
        {
            return culture.NumberFormat;
        }

        /// <summary>F1 reaches the form's KeyDown handler before the focused control.</summary>
        private static void InitializeBaseForm(Form form)
        {
            form.KeyPreview = true;
            form.AutoScaleMode = AutoScaleMode.Font;
        }

        private static ComboBox.ObjectCollection GetItems(ComboBox comboBox)
        {
            return comboBox.Items;
        }

        private static void AddItem(ComboBox.ObjectCollection items, object item)
        {
            items.Add(item);
        }

        private static void ClearItems(ComboBox.ObjectCollection items)
        {
            items.Clear();
        }

        private static void SetSelectedIndex(ComboBox comboBox, int index)
        {
            comboBox.SelectedIndex = index;
        }

        private static void SetEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }

        private static string GetProfileName(ConversionProfile profile)
        {
            return profile.Name;
        }

        /// <summary>The profile marked as default, else the first one.</summary>
        private static ConversionProfile GetDefaultProfile(PdfCreatorSettings settings)
        {
            // An empty profile list gives null.
            return settings.ConversionProfiles.FirstOrDefault(p => p.Properties.IsDefault) ?? settings.ConversionProfiles.FirstOrDefault();
        }

        /// <summary>The dialog always edits at least one profile: settings without any get the default profile.</summary>
        private static void PrepareSettings(PdfCreatorSettings settings)
        {
            // Repair runs only on an empty list, so settings that already have profiles are not
            // changed here.
            if (settings.ConversionProfiles.Count == 0)
                SettingsHelper.RepairSettings(settings);
        }

        private static object CopySettings(PdfCreatorSettings settings)
        {
            return settings.Copy();
        }

        private bool IsDeletableProfile(string guid)
        {
            var profile = Settings.GetProfileByGuid(guid);
            // A Guid that matches no profile returns false instead of throwing.
            return profile != null && profile.Properties.Deletable;
        }

        private bool IsRenamableProfile(string guid)
        {
            var profile = Settings.GetProfileByGuid(guid);
            return profile != null && profile.Properties.Renamable;
        }

        /// <summary>Fills the auto-save checkbox and brings its dependent controls in line.</summary>
        private void SetAutoSaveControls(bool enabled)
        {
            // Setting Checked to its current value raises no CheckedChanged, so the handler is
            // called directly. For example, loading a profile with auto-save on into an already
            // checked box still updates the dependent controls.
            if (autoSaveCheckBox.Checked == enabled)
                autoSaveCheckBox_CheckedChanged(this, EventArgs.Empty);
            autoSaveCheckBox.Checked = enabled;
        }

        /// <summary>The font file in the system's font folder whose family has the given name, or null.</summary>
        private string FindFontFile(string fontName)
        {
            var fontFolder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            // A missing or nonexistent font folder gives null rather than an exception from
            // GetFiles.
            if (string.IsNullOrEmpty(fontFolder) || !Directory.Exists(fontFolder))
                return null;
            // Only .ttf files are searched, subfolders included, so a font that exists only in an
            // .otf or .ttc file is not found.
            foreach (var file in Directory.GetFiles(fontFolder, "*.ttf", SearchOption.AllDirectories))
            {
                // Each file gets its own collection, disposed after the check, so earlier files'
                // families are not kept loaded and a match points to this file alone.
                using (var fonts = new PrivateFontCollection())
                {
                    fonts.AddFontFile(file);
                    // Family names are compared ignoring case, so "arial" matches a family named
                    // Arial; the first matching file wins.
                    if (fonts.Families.Any(family => string.Equals(family.Name, fontName, StringComparison.OrdinalIgnoreCase)))
                        return file;
                }
            }
            return null;
        }
    }
}
