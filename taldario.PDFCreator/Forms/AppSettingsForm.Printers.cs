/*
 * Implements the printer, translation, test-page, update-check and logging-level handlers of the
 * settings form. Renaming and deleting printers go through CallPrinterHelper, which runs a
 * separate executable from the application folder and reports success by its exit code. The form's
 * _printerMapping (printer name to profile GUID) and AppSettings.PrimaryPrinter change only after
 * that success, and the printer list is refreshed afterwards. Test-page printing first goes
 * through QuerySaveModifiedSettings, which compares the edited settings with the stored ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.Views;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm
    {
        /// <summary>
        /// Renames the selected printer. A blank or whitespace-only name stops the rename before
        /// any prompt, and so does an empty selection.
        /// </summary>
        private void RenamePrinterButton_Click(object sender, EventArgs e)
        {
            if (printersListView.SelectedItems.Count == 0)
                return;

            string oldPrinterName = printersListView.SelectedItems[0].Text.Trim();
            if (oldPrinterName.Length == 0)
                return;

            string message = TranslationUtil.GetTranslation("", "", "");
            string newPrinterName = RequestPrinterName(message, oldPrinterName);

            // Loops until the user cancels (null), keeps the old name, or enters a valid name.
            // Each invalid name is shown again in the prompt after being passed through
            // CreateValidPrinterName.
            while (newPrinterName != null && newPrinterName != oldPrinterName)
            {
                if (PrinterUtil.IsValidPrinterName(newPrinterName))
                {
                    try
                    {
                        // The indexer throws KeyNotFoundException when the old name has no mapping
                        // entry. The catch below swallows it, so the helper is not called and the
                        // list is still refreshed.
                        string profileGuid = _printerMapping[oldPrinterName];
                        // The link and the primary printer move to the new name only when the
                        // helper exits with code 0, so a failed or cancelled rename keeps them.
                        if (profileGuid != null && CallPrinterHelper("" + oldPrinterName + "" + newPrinterName))
                        {
                            // The GUID is removed under the old key before it is stored under the
                            // new one, so the profile link follows the printer and no stale key
                            // remains.
                            _printerMapping.Remove(oldPrinterName);
                            _printerMapping[newPrinterName] = profileGuid;

                            if (AppSettings.PrimaryPrinter == oldPrinterName)
                                AppSettings.PrimaryPrinter = newPrinterName;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                    }

                    // Refreshing and returning happen after any valid name, whether the helper
                    // succeeded or not, which ends the loop.
                    RefreshPrinterList();
                    return;
                }

                // The next prompt names the rejected input and is prefilled with the
                // CreateValidPrinterName version of it. For example, if the user enters an invalid
                // name X, the next prompt mentions X and offers the converted name as the starting
                // text.
                message = TranslationUtil.GetFormattedTranslation("", "", "", new object[] { newPrinterName });
                newPrinterName = CreateValidPrinterName(newPrinterName);
                newPrinterName = RequestPrinterName(message, newPrinterName);
            }
        }

        /// <summary>
        /// Deletes the selected printer after a Yes/No confirmation.
        /// </summary>
        private void DeletePrinterButton_Click(object sender, EventArgs e)
        {
            if (printersListView.SelectedItems.Count == 0)
                return;

            // Deleting is refused while fewer than two printers are listed. This keeps at least
            // one printer.
            if (printersListView.Items.Count < 2)
            {
                MessageWindow.ShowTopMost(TranslationUtil.GetTranslation("", "", ""), "", MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            string printerName = printersListView.SelectedItems[0].Text;

            string message = TranslationUtil.GetFormattedTranslation("", "", "", new object[] { printerName });
            string caption = TranslationUtil.GetTranslation("", "", "");
            if (MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.YesNo, MessageWindowIcon.Question) != MessageWindowResponse.Yes)
                return;

            // The mapping entry is dropped only when the helper exits with code 0. The list is
            // refreshed either way, so it shows the printers as they are now.
            if (CallPrinterHelper("" + printerName))
                _printerMapping.Remove(printerName);

            RefreshPrinterList();
        }

        /// <summary>
        /// Runs the printer helper with the given arguments and returns true only when it exits
        /// with code 0. Every other path returns false, including a missing file, a declined prompt
        /// and an exception.
        /// </summary>
        private bool CallPrinterHelper(string arguments)
        {
            string applicationDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // GetDirectoryName returns null for a root path. No helper path can be built in that
            // case.
            if (applicationDir == null)
                return false;

            string printerHelperPath = Path.Combine(applicationDir, "");

            if (!File.Exists(printerHelperPath))
            {
                string message = TranslationUtil.GetFormattedTranslation("", "", "", new object[] { Path.GetFileName(printerHelperPath) });
                string caption = TranslationUtil.GetTranslation("", "", "");
                MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return false;
            }

            // On OS major version 5 or lower, a user without admin rights is asked to confirm
            // first, and No aborts. Any other answer continues.
            if (Environment.OSVersion.Version.Major <= 5 && !UacHelper.UserIsAdmin())
            {
                string message = TranslationUtil.GetFormattedTranslation("", "", "", new object[] { Path.GetFileName(printerHelperPath) });
                string caption = TranslationUtil.GetTranslation("", "", "");
                if (MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.YesNo, MessageWindowIcon.Info) == MessageWindowResponse.No)
                    return false;
            }

            var startInfo = new ProcessStartInfo();
            startInfo.FileName = printerHelperPath;
            startInfo.Arguments = arguments;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // On major version 6 and above the helper is started through the shell with a verb
            // set. Below that, UseShellExecute keeps its default.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                startInfo.UseShellExecute = true;
                startInfo.Verb = "";
            }

            try
            {
                using Process process = Process.Start(startInfo);
                // The wait is capped at 10000 ms. If the process is still running, reading
                // ExitCode throws InvalidOperationException, which the SystemException handler
                // turns into false.
                process.WaitForExit(10000);
                return process.ExitCode == 0;
            }
            catch (Win32Exception)
            {
                string message = TranslationUtil.GetTranslation("", "", "");
                string caption = TranslationUtil.GetTranslation("", "", "");
                MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return false;
            }
            catch (SystemException)
            {
                return false;
            }
        }

        private void TitleReplacementsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three buttons depend on the same condition, so with no selection none of them
            // can act.
            removeTitleReplacementButton.Enabled = titleReplacementsListView.SelectedItems.Count > 0;
            moveUpButton.Enabled = titleReplacementsListView.SelectedItems.Count > 0;
            moveDownButton.Enabled = titleReplacementsListView.SelectedItems.Count > 0;
        }

        private void NoOp_EventHandler(object sender, EventArgs e)
        {
        }

        private void UpdateCheckFinished(object sender, UpdateCheckFinishedEventArgs e)
        {
            // The update check may finish on a background thread. In that case the handler
            // re-invokes itself on the UI thread before it touches AppSettings and the button.
            if (InvokeRequired)
            {
                Invoke(new Action<object, UpdateCheckFinishedEventArgs>(UpdateCheckFinished), new object[] { sender, e });
                return;
            }

            AppSettings.LastUpdateCheck = DateTime.Now;
            checkUpdateButton.Enabled = true;
        }

        private void LanguageChanged(object sender, EventArgs e)
        {
            Translate(TranslationUtil.TranslatorInstance);
        }

        /// <summary>
        /// Translates the form, then rewrites the two fixed combo box entries by index, so that
        /// combo box must hold at least two items. The lists are refreshed and both selection
        /// handlers are re-run with null event args, so dependent controls pick up the new texts.
        /// </summary>
        private void Translate(Translator translator)
        {
            translator.Translate(this);

            askSwitchDefaultPrinterComboBox.Items[0] = TranslationUtil.GetTranslation("", "", "");
            askSwitchDefaultPrinterComboBox.Items[1] = TranslationUtil.GetTranslation("", "", "");

            TranslationUtil.TranslateComboBox<UpdateInterval>(updateIntervalComboBox);
            TranslationUtil.TranslateProfileList(_pdfCreatorSettings.ConversionProfiles);

            RefreshPrinterList();
            RefreshDefaultProfileList();
            PrimaryPrinterComboBox_SelectedIndexChanged(this, null);
            PrintersListView_SelectedIndexChanged(this, null);
        }

        private bool AppSettingsChanged()
        {
            // StoreAppSettings builds a settings object from the current controls. A difference
            // from the stored values counts as a change.
            var editedSettings = StoreAppSettings();
            return !_pdfCreatorSettings.ApplicationSettings.HasSameValues(editedSettings);
        }

        private void PrintTestPageButton_Click(object sender, EventArgs e)
        {
            // A cancelled save query stops printing, so the test page never uses unsaved settings
            // without the user choosing.
            if (!QuerySaveModifiedSettings())
                return;

            TestPageHelper.CreateAndPrintTestPage(SettingsHelper.Settings);
        }

        private void PrintPrinterTestPageButton_Click(object sender, EventArgs e)
        {
            if (!QuerySaveModifiedSettings())
                return;

            // An empty combo box text falls back to the stored primary printer name.
            if (string.IsNullOrEmpty(primaryPrinterComboBox.Text))
                TestPageHelper.CreateAndPrintTestPage(AppSettings.PrimaryPrinter);
            else
                TestPageHelper.CreateAndPrintTestPage(primaryPrinterComboBox.Text);
        }

        /// <summary>
        /// Returns true when nothing changed, after saving on Yes, or on No. Any other response
        /// returns false, and the caller then aborts.
        /// </summary>
        private bool QuerySaveModifiedSettings()
        {
            if (!AppSettingsChanged())
                return true;

            string message = TranslationUtil.GetTranslation("", "", "");
            string caption = TranslationUtil.GetTranslation("", "", "");
            MessageWindowResponse response = MessageWindow.ShowTopMost(message, caption, MessageWindowButtons.YesNo, MessageWindowIcon.Question);

            if (response == MessageWindowResponse.Yes)
            {
                SaveAppSettings();
                return true;
            }

            if (response == MessageWindowResponse.No)
                return true;

            return false;
        }

        private void ResetLoggingLevel(object sender, EventArgs e)
        {
            // Restores the log level stored in the settings. This undoes a live change made
            // through the combo box.
            LoggingHelper.ChangeLogLevel(_pdfCreatorSettings.ApplicationSettings.LoggingLevel);
        }

        private void LoggingLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The level is applied immediately, without waiting for a save. SelectedIndex is cast
            // straight to LoggingLevel, so the item order must match the enum values. For example,
            // index 2 becomes the enum value 2.
            LoggingHelper.ChangeLogLevel((LoggingLevel)loggingLevelComboBox.SelectedIndex);
        }
    }
}
