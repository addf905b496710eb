using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Forms;
using taldario.PDFCreator.Helper;
using Xunit;

namespace Enterprise.Tests.Forms
{
    // AppSettingsForm under Xvfb on real CUPS printers (added with lpadmin, removed afterwards) and
    // language files in a temporary folder. Its controls and handlers are reached by their names.
    [Collection("WinForms")]
    public class AppSettingsFormTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "AppSettingsForm" + Guid.NewGuid().ToString("N"));
        private readonly string _a, _b, _c;
        private readonly List<string> _printers = new List<string>();
        /// <summary>
        /// Taken before the constructor changes it, so Dispose can put it back.
        /// </summary>
        private readonly string _previousSettingsFile = PdfCreatorSettings.SettingsFile;
        private AppSettingsForm _form;

        public AppSettingsFormTests()
        {
            // A random suffix keeps these CUPS printers apart from existing ones and from other
            // runs.
            var id = Guid.NewGuid().ToString("N").Substring(0, 6);
            _a = AddPrinter("AppA" + id);
            _b = AddPrinter("AppB" + id);
            _c = AddPrinter("AppC" + id);

            Directory.CreateDirectory(Path.Combine(_dir, "Languages"));
            // NativeName is what the language list shows, and CommonName is what gets stored as
            // UserLanguage. For example, "Deutsch" is shown and "de" is stored.
            File.WriteAllText(Path.Combine(_dir, "Languages", "english.ini"), "[Language]\nCommonName=en\nNativeName=English\n");
            File.WriteAllText(Path.Combine(_dir, "Languages", "deutsch.ini"), "[Language]\nCommonName=de\nNativeName=Deutsch\n");
            TranslationHelper.TranslationPath = Path.Combine(_dir, "Languages");
            PdfCreatorSettings.SettingsFile = Path.Combine(_dir, "Settings.ini");
        }

        public void Dispose()
        {
            _form?.Dispose();
            PdfCreatorSettings.SettingsFile = _previousSettingsFile;
            foreach (var printer in _printers)
                Process.Start("lpadmin", "-x " + printer).WaitForExit();
            // Once the printers are gone, Mono could still report one of them as the default.
            ActionControlsTests.ForgetMonoDefaultPrinter();
            Directory.Delete(_dir, true);
        }

        private string AddPrinter(string name)
        {
            var process = Process.Start("lpadmin", "-p " + name + " -E -v file:///dev/null");
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            // Recorded only after lpadmin succeeded, so Dispose removes only printers that exist.
            _printers.Add(name);
            return name;
        }

        private static PdfCreatorSettings NewSettings()
        {
            var settings = new PdfCreatorSettings();
            // PrinterMappingsFallBackToTheDefaultProfile treats this profile as the default.
            settings.ConversionProfiles.Add(new ConversionProfile { Guid = "DefaultGuid", Name = "Default" });
            settings.ConversionProfiles.Add(new ConversionProfile { Guid = "office", Name = "Office" });
            SettingsHelper.Settings = settings;
            return settings;
        }

        // Opens the dialog on the given tab, as the user works on it (a list view keeps its
        // selection only once it is shown).
        private void Open(PdfCreatorSettings settings, string tabPage)
        {
            _form = new AppSettingsForm();
            _form.ApplyAppSettings(settings);
            _form.Show();
            Field<TabControl>("settingsTabControl").SelectedTab = Field<TabPage>(tabPage);
            Application.DoEvents();
        }

        private T Field<T>(string name)
        {
            // Reaches private fields. A renamed field makes GetField return null, and the test
            // fails with a NullReferenceException.
            return (T) typeof(AppSettingsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        private void Call(string name)
        {
            // The named handler must take exactly a sender and an EventArgs.
            typeof(AppSettingsForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { this, EventArgs.Empty });
        }

        private ListViewItem PrinterRow(string printer)
        {
            return Field<ListViewEx>("printersListView").Items.Cast<ListViewItem>().Single(i => i.Text == printer);
        }

        private List<string> Searches()
        {
            return _form.AppSettings.TitleReplacement.Select(t => t.Search).ToList();
        }

        [Fact]
        public void AppliedSettingsShowAndEditedControlsComeBackFromStoreAppSettings()
        {
            var settings = NewSettings();
            var app = settings.ApplicationSettings;
            app.UpdateInterval = UpdateInterval.Daily;
            app.AskSwitchDefaultPrinter = false;
            app.LoggingLevel = LoggingLevel.Info;
            app.UserLanguage = "de";
            app.PrimaryPrinter = _b;
            app.PrinterMappings.Add(new PrinterMapping(_a, "office"));
            app.TitleReplacement.Add(new TitleReplacement { Search = "Draft - ", Replace = "" });
            app.ApiAccess.Add(new ApiAccess { Name = "apiuser01", ApiKey = "12345678" });
            Open(settings, "printersTabPage");

            // Daily is shown at index 1.
            Assert.Equal(1, Field<ComboBox>("updateIntervalComboBox").SelectedIndex);
            // false is shown at index 1 and true at index 0.
            Assert.Equal(1, Field<ComboBox>("askSwitchDefaultPrinterComboBox").SelectedIndex);
            Assert.Equal((int) LoggingLevel.Info, Field<ComboBox>("loggingLevelComboBox").SelectedIndex);
            Assert.Equal("Deutsch", Field<ComboBox>("languageComboBox").SelectedItem);
            Assert.Equal(_b, Field<ComboBox>("primaryPrinterComboBox").SelectedItem);
            Assert.Equal("Office", PrinterRow(_a).SubItems[2].Text);
            // Column 1 marks the primary printer.
            Assert.NotEqual("", PrinterRow(_b).SubItems[1].Text);
            Assert.Equal("Draft - ", Field<ListViewEx>("titleReplacementsListView").Items[0].Text);
            Assert.Equal("apiuser01", Field<ListView>("apiAccessListView").Items[0].SubItems[1].Text);

            Field<ComboBox>("updateIntervalComboBox").SelectedIndex = (int) UpdateInterval.Monthly;
            Field<ComboBox>("askSwitchDefaultPrinterComboBox").SelectedIndex = 0;
            Field<ComboBox>("loggingLevelComboBox").SelectedIndex = (int) LoggingLevel.Debug;
            Field<ComboBox>("languageComboBox").SelectedItem = "English";
            Field<ComboBox>("primaryPrinterComboBox").SelectedItem = _a;
            var list = Field<ListViewEx>("printersListView");
            var combo = Field<ComboBox>("printerProfileComboBox");
            PrinterRow(_b).Selected = true;
            // Column 2 holds the profile. EndEditing(true) commits the choice to the row.
            list.StartEditing(combo, PrinterRow(_b), 2);
            combo.SelectedItem = "Office";
            list.EndEditing(true);

            // The tab has to be shown before a list selection on it counts.
            Field<TabControl>("settingsTabControl").SelectedTab = Field<TabPage>("apiServicesTabPage");
            Application.DoEvents();
            Field<ListView>("apiAccessListView").Items[0].Selected = true;
            Call("RemoveApiKeyButton_Click");

            var stored = _form.StoreAppSettings();
            Assert.Equal(UpdateInterval.Monthly, stored.UpdateInterval);
            Assert.True(stored.AskSwitchDefaultPrinter);
            Assert.Equal(LoggingLevel.Debug, stored.LoggingLevel);
            Assert.Equal("en", stored.UserLanguage);
            Assert.Equal(_a, stored.PrimaryPrinter);
            // The mapping stores the profile's GUID, not the name shown in the list.
            Assert.Equal("office", stored.PrinterMappings.Single(m => m.PrinterName == _b).ProfileGuid);
            Assert.Empty(stored.ApiAccess);
            // The dialog edits a copy: the settings it was given stay as they were.
            Assert.Equal(UpdateInterval.Daily, app.UpdateInterval);
            Assert.Single(app.PrinterMappings);
        }

        [Fact]
        public void PrinterMappingsFallBackToTheDefaultProfile()
        {
            var settings = NewSettings();
            var app = settings.ApplicationSettings;
            app.PrinterMappings.Add(new PrinterMapping(_a, "deleted-profile"));
            app.PrinterMappings.Add(new PrinterMapping(_b, ""));
            app.PrinterMappings.Add(new PrinterMapping("NotInstalled" + _c, "office"));
            app.PrimaryPrinter = "NotInstalled" + _c;
            Open(settings, "printersTabPage");

            // A missing profile and a printer without a mapping show the default profile; an
            // empty GUID shows the default entry; a printer that is not installed is dropped.
            var defaultName = settings.GetProfileByGuid("DefaultGuid").Name;
            Assert.Equal(defaultName, PrinterRow(_a).SubItems[2].Text);
            // A "* " prefix marks the default entry, which is kept apart from the default
            // profile's own name.
            Assert.StartsWith("* ", PrinterRow(_b).SubItems[2].Text);
            Assert.Equal(defaultName, PrinterRow(_c).SubItems[2].Text);
            // The primary printer is not installed, so the first entry is selected.
            Assert.Equal(0, Field<ComboBox>("primaryPrinterComboBox").SelectedIndex);

            var mappings = _form.StoreAppSettings().PrinterMappings.ToDictionary(m => m.PrinterName, m => m.ProfileGuid);
            // A fallback that is only shown is stored as an explicit DefaultGuid mapping, while an
            // empty GUID stays empty.
            Assert.Equal("DefaultGuid", mappings[_a]);
            Assert.Equal("", mappings[_b]);
            Assert.Equal("DefaultGuid", mappings[_c]);
            Assert.False(mappings.ContainsKey("NotInstalled" + _c));
        }

        [Fact]
        public void NewTitleReplacementsGetUniqueSearchTexts()
        {
            var settings = NewSettings();
            settings.ApplicationSettings.TitleReplacement.Add(new TitleReplacement { Search = "Search Text" });
            Open(settings, "titleTabPage");

            // Each new rule starts from "search text" and takes a number starting at 2 when that
            // text is already in use.
            Call("AddTitleReplacement");
            Call("AddTitleReplacement");
            Call("AddTitleReplacement");

            // Case counts, and the number goes on the first text, not on the last attempt.
            Assert.Equal(new[] { "Search Text", "search text", "search text2", "search text3" }, Searches());
            // The newest rule is selected.
            Assert.Equal(3, Field<ListViewEx>("titleReplacementsListView").SelectedIndices[0]);
        }

        [Fact]
        public void TitleReplacementsMoveRemoveAndEditInOrder()
        {
            var settings = NewSettings();
            foreach (var search in new[] { "a", "b", "c" })
                settings.ApplicationSettings.TitleReplacement.Add(new TitleReplacement { Search = search });
            Open(settings, "titleTabPage");
            var list = Field<ListViewEx>("titleReplacementsListView");

            list.Items[2].Selected = true;
            Call("MoveRuleUp");
            Assert.Equal(new[] { "a", "c", "b" }, Searches());
            Call("MoveRuleUp");
            // At the top, a further MoveRuleUp changes nothing, and the selection stays with the
            // moved rule.
            Call("MoveRuleUp");
            Assert.Equal(new[] { "c", "a", "b" }, Searches());
            Assert.Equal(0, list.SelectedIndices[0]);
            Call("MoveRuleDown");
            Assert.Equal(new[] { "a", "c", "b" }, Searches());

            // Removes the selected rule "c", and the row above it becomes selected.
            Call("RemoveTitleReplacement");
            Assert.Equal(new[] { "a", "b" }, Searches());
            Assert.Equal(0, list.SelectedIndices[0]);

            var editor = Field<TextBox>("titleReplacementTextBox");
            // Column 1 edits Replace and column 0 edits Search.
            list.StartEditing(editor, list.Items[1], 1);
            editor.Text = "B";
            list.EndEditing(true);
            Assert.Equal("B", _form.AppSettings.TitleReplacement[1].Replace);

            // A blank search text removes the rule.
            list.Items[0].Selected = true;
            list.StartEditing(editor, list.Items[0], 0);
            editor.Text = " ";
            list.EndEditing(true);
            Assert.Equal(new[] { "b" }, Searches());
            Assert.Equal(new[] { "b" }, _form.StoreAppSettings().TitleReplacement.Select(t => t.Search));
        }

        [Fact]
        public void CancelWithoutChangesClosesTheDialog()
        {
            // Saved as the dialog shows them (each printer gets its mapping), then opened again.
            var settings = NewSettings();
            Open(settings, "generalTabPage");
            // Storing gives every printer a mapping, so the reopened dialog holds exactly what it
            // would store and Cancel finds nothing changed.
            settings.ApplicationSettings = _form.StoreAppSettings();
            _form.Dispose();
            Open(settings, "generalTabPage");

            Field<Button>("cancelButton").PerformClick();
            Assert.Equal(DialogResult.Cancel, _form.DialogResult);
        }

        [Fact]
        public void OpenLogHandsAnExistingLogToTheShell()
        {
            var previousLog = LoggingHelper.LogFile;
            LoggingHelper.LogFile = Path.Combine(_dir, "PDFCreator.log");
            // The log lives in the temporary folder and is put back in finally, so other tests
            // keep their log path.
            File.WriteAllText(LoggingHelper.LogFile, "log");
            try
            {
                Open(NewSettings(), "debugTabPage");
                // Mono 6.8 does not hand a file that is no program to xdg-open: Process.Start
                // refuses it. Reaching Process.Start is what this checks.
                var e = Record.Exception(() => Field<Button>("openLogFileButton").PerformClick());
                Assert.IsType<Win32Exception>(e);
                Assert.Contains("Process.Start", e.StackTrace);
            }
            finally
            {
                LoggingHelper.LogFile = previousLog;
            }
        }

        [Fact]
        public void RemoveTakesTheSelectedApiEntry()
        {
            var settings = NewSettings();
            settings.ApplicationSettings.ApiAccess.Add(new ApiAccess { Name = "first", ApiKey = "11111111" });
            settings.ApplicationSettings.ApiAccess.Add(new ApiAccess { Name = "second", ApiKey = "22222222" });
            Open(settings, "apiServicesTabPage");
            var list = Field<ListView>("apiAccessListView");
            // The first entry is selected as soon as the tab is shown.
            Assert.Equal(new[] { 0 }, list.SelectedIndices.Cast<int>());

            list.Items[1].Selected = true;
            // The selected row decides what is removed, not the first one.
            Field<Button>("removeApiKeyButton").PerformClick();

            Assert.Equal(new[] { "first" }, _form.StoreAppSettings().ApiAccess.Select(a => a.Name));
        }
    }
}
