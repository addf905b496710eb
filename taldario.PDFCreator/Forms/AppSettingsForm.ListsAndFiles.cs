/*
 * Handles the settings form's list and file actions: exporting settings to an INI file, opening
 * the log, enabling printer buttons, editing title replacements, resetting the language and
 * testing the image viewer. Title replacement rows are edited in place through the shared
 * titleReplacementTextBox. A click starts editing a cell, and when editing ends the text is
 * written back into AppSettings.TitleReplacement by the row's position before the list is redrawn.
 * Both image viewer buttons go through CheckImageViewer, which reports success only when the
 * launched process exits with code 0.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using taldario.DataStorage.Storage;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Controls;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Views;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportSettingsButton_Click(object sender, EventArgs e)
        {
            // The filter keeps the dialog to .ini files, and the translated text must keep the
            // "label|pattern" format that the dialog expects.
            saveFileDialog.Filter = TranslationHelper.GetTranslation("AppSettingsForm", "ExportFilter",
                "INI files (*.ini)|*.ini");
            saveFileDialog.Title = TranslationHelper.GetTranslation("AppSettingsForm", "ExportTitle",
                "Export settings");

            // Cancelling the dialog writes nothing.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Settings are serialized through an INI storage using UTF-8, so translated or
                // non-ASCII values survive the export.
                var iniStorage = new IniStorage(Encoding.UTF8);
                SettingsHelper.Settings.SaveData(iniStorage, saveFileDialog.FileName);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenLogFileButton_Click(object sender, EventArgs e)
        {
            // A missing log leads to a warning instead of handing an absent path to Process.Start.
            if (!File.Exists(LoggingHelper.LogFile))
            {
                WarnLogFileNotFound();
                return;
            }

            Process.Start(LoggingHelper.LogFile);
        }

        /// <summary>The WPF warning; kept apart so an existing log opens without WPF.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WarnLogFileNotFound()
        {
            var title = TranslationHelper.GetTranslation("AppSettingsForm", "FileNotFoundTitle",
                "File not found");
            var message = TranslationHelper.GetTranslation("AppSettingsForm", "FileNotFound",
                "The file does not exist.");

            MessageWindow.Show(message, title, MessageWindowButtons.OK, MessageWindowIcon.Warning);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrintersListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons act on the selected printer (rename, delete), so they are enabled only while at least
            // one row is selected.
            renamePrinterButton.Enabled = printersListView.SelectedItems.Count > 0;
            deletePrinterButton.Enabled = printersListView.SelectedItems.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TitleReplacementsListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // The clicked row and column are passed on, so the shared text box is placed over that
            // exact cell.
            titleReplacementsListView.StartEditing(titleReplacementTextBox, e.Item, e.SubItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TitleReplacementsListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            // Rows are matched by position, so the list view's order must match
            // AppSettings.TitleReplacement; a row that is no longer in the list yields -1 and the
            // edit is dropped.
            var currentTitleIndex = titleReplacementsListView.Items.IndexOf(e.Item);
            if (currentTitleIndex < 0)
                return;

            var tReplacement = AppSettings.TitleReplacement[currentTitleIndex];
            // Column 0 holds the search text and column 1 holds the replacement.
            if (e.SubItem == 0)
            {
                // A blank search text calls RemoveTitleReplacement before the text is stored.
                if (String.IsNullOrWhiteSpace(titleReplacementTextBox.Text))
                    RemoveTitleReplacement(this, null);

                tReplacement.Search = titleReplacementTextBox.Text;
            }
            else if (e.SubItem == 1)
            {
                tReplacement.Replace = titleReplacementTextBox.Text;
            }

            // Any edit, even an unchanged value, shows the rules again, keeping the selection.
            UpdateTitleReplacementList(AppSettings, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSearchTextUnique(string text)
        {
            // The comparison is ordinal and case-sensitive, so "Foo" and "foo" count as different.
            foreach (var replacement in AppSettings.TitleReplacement)
            {
                if (replacement.Search == text)
                    return false;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetUniqueSearchText(string text)
        {
            int i = 2;
            var oldtext = text;
            // The counter is appended to the original text each time, not to the previous try:
            // with "Foo" and "Foo2" taken, the tries are "Foo2" then "Foo3", which gives "Foo3".
            while (!IsSearchTextUnique(text))
            {
                text = oldtext + i;
                i++;
            }

            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTitleReplacementButtons(object sender, EventArgs e)
        {
            // The selection-changed handler runs only when the selection is empty, so the buttons
            // follow a click that cleared the selection.
            if (titleReplacementsListView.SelectedItems.Count == 0)
                TitleReplacementsListView_SelectedIndexChanged(this, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TitleReplacementsListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs on mouse down, so the button state is checked again even when a click lands on
            // empty space.
            UpdateTitleReplacementButtons(this, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The language is taken from _translations at the combo box's index, so both must list
            // the languages in the same order.
            TranslationHelper.SetLanguage(_translations[languageComboBox.SelectedIndex]);
            var translator = TranslationHelper.Instance.TranslatorInstance;
            Translate(translator);

            // Runs after Translate so that the translations use the newly set language.
            TranslationHelper.Instance.TranslateForms();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckImageViewer(string arguments)
        {
            // The test image is looked for next to the running assembly; if that directory can't
            // be determined, the check fails.
            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (path == null)
                return false;

            path = Path.Combine(path, "imageviewer_test.png");

            if (!File.Exists(path))
            {
                var message = TranslationUtil.GetFormattedTranslation("AppSettingsForm", "ImageViewerEmpty",
                    "No image viewer defined.", new object[] {Path.GetFileName(path)});
                var title = TranslationHelper.GetTranslation("AppSettingsForm", "Error", "Error");

                MessageWindow.Show(message, title, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return false;
            }

            // When the OS major version is 5 or lower and the user is not an admin, the user is
            // asked first; answering No returns false before anything starts.
            if (Environment.OSVersion.Version.Major <= 5 && !UacHelper.UserIsAdmin())
            {
                var message = TranslationUtil.GetFormattedTranslation("AppSettingsForm", "RunAsAdminQuestion",
                    "{0} needs administrator rights. Do you want to continue?", new object[] {Path.GetFileName(path)});
                var title = TranslationHelper.GetTranslation("AppSettingsForm", "RunAsAdminTitle",
                    "Administrator rights");

                if (MessageWindow.Show(message, title, MessageWindowButtons.YesNo, MessageWindowIcon.Info) ==
                    MessageWindowResponse.No)
                    return false;
            }

            // Shell execute with the "runas" verb requests elevation, and the hidden window style
            // applies to the launched process.
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = path;
            processStartInfo.Arguments = arguments;
            processStartInfo.UseShellExecute = true;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.Verb = "runas";

            try
            {
                using (var p = Process.Start(processStartInfo))
                {
                    // Waits up to 20000 ms. If the process is still running after that, reading
                    // ExitCode throws InvalidOperationException, which the SystemException handler
                    // turns into false.
                    p.WaitForExit(20000);
                    return p.ExitCode == 0;
                }
            }
            catch (Win32Exception)
            {
                // A Win32Exception, for example when the launch is refused, is shown to the user;
                // any other system exception returns false without a message.
                var message = TranslationHelper.GetTranslation("AppSettingsForm", "ImageViewerNoLaunch", "Error");
                var title = TranslationHelper.GetTranslation("AppSettingsForm", "Error", "Error");

                MessageWindow.Show(message, title, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return false;
            }
            catch (SystemException)
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImageViewerDefaultButton_Click(object sender, EventArgs e)
        {
            // The argument is built from the translated printer name; with the default text it
            // becomes " ..PDF printer\preview.png".
            CheckImageViewer(" .." + TranslationHelper.GetTranslation("Program", "PrinterName", "PDF printer") +
                             "\\preview.png");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImageViewerSearchButton_Click(object sender, EventArgs e)
        {
            // Runs the same check as the default button, but passes "Program Files" as the
            // argument.
            CheckImageViewer("Program Files");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrimaryPrinterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so AppSettings keeps its current primary
            // printer.
            if (primaryPrinterComboBox.SelectedIndex < 0)
                return;

            AppSettings.PrimaryPrinter = primaryPrinterComboBox.SelectedItem.ToString();

            foreach (ListViewItem item in printersListView.Items)
            {
                // Every row's marker is cleared first so that only the new primary printer shows
                // the default mark; a name that matches no row leaves all rows unmarked.
                item.SubItems[1].Text = "";
                if (item.Text == AppSettings.PrimaryPrinter)
                    item.SubItems[1].Text = "* " +
                                            TranslationHelper.GetTranslation("AppSettingsForm", "DefaultEntry",
                                                "default");
            }
        }
    }
}
