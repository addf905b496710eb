/*
 * Copies the form's controls back into the shared AppSettings object, edits its ordered title
 * replacement rules, applies a chosen language, maps printers to profiles and adds new printers.
 * Rule edits change AppSettings.TitleReplacement directly, and UpdateTitleReplacementList then
 * rebuilds the list view from that list, so row indexes always match list positions. Profile
 * choices go into the _printerMapping dictionary, and StoreAppSettings copies it into
 * PrinterMappings. UpdateTranslation calls StoreAppSettings first so the selected language is read
 * from the combo box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Utilities;
using System.Linq;
using taldario.PDFCreator.Views;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Controls;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : Form
    {
        public ApplicationSettings StoreAppSettings()
        {
            // The cast assumes the combo box items are in the same order as the LoggingLevel enum
            // values.
            AppSettings.LoggingLevel = (LoggingLevel) loggingLevelComboBox.SelectedIndex;

            // Index 0 means true; any other index, including -1 for no selection, means false.
            AppSettings.AskSwitchDefaultPrinter = (askSwitchDefaultPrinterComboBox.SelectedIndex == 0);
            
            // Clearing first means a printer missing from _printerMapping leaves no stale entry;
            // each dictionary pair becomes one mapping, with an empty value where no profile was
            // chosen.
            AppSettings.PrinterMappings.Clear();
            foreach (KeyValuePair<string, string> kvPair in _printerMapping)
            {
                AppSettings.PrinterMappings.Add(new PrinterMapping(kvPair.Key, kvPair.Value));
            }
            // The language combo index must line up with the _translations list; an empty selection
            // gives index -1 and throws.
            AppSettings.UserLanguage = _translations[languageComboBox.SelectedIndex].CommonName;

            AppSettings.UpdateInterval = (UpdateInterval)updateIntervalComboBox.SelectedIndex;

            return AppSettings;
        }

        private void MoveRuleUp(object sender, EventArgs e)
        {
            if (titleReplacementsListView.SelectedItems.Count == 0) return;
            int index = titleReplacementsListView.SelectedIndices[0];
            if (index == 0) return;
            MoveRule(index, index - 1);
        }

        private void MoveRule(int itemIndex, int destinationIndex)
        {
            // Remove then insert works for the neighbour moves used here: moving index 2 to 1
            // removes at 2 and inserts at 1, so the two rules swap places.
            var tr = AppSettings.TitleReplacement[itemIndex];
            AppSettings.TitleReplacement.RemoveAt(itemIndex);
            AppSettings.TitleReplacement.Insert(destinationIndex, tr);
            // Rebuilding without keeping the selection selects row 0, so the destination row is
            // selected here as well.
            UpdateTitleReplacementList(AppSettings, false);
            titleReplacementsListView.Items[destinationIndex].Selected = true;
        }

        private void UpdateTitleReplacementList(ApplicationSettings settings, bool keepSelection)
        {
            // selectedIndex starts at 0, so row 0 is selected unless an earlier selection is kept;
            // an empty rule list selects nothing.
            int selectedIndex = 0, index;
            if (keepSelection)
            {
                if (titleReplacementsListView.SelectedIndices.Count > 0)
                {
                    // The clamp is taken against the row count before the list is cleared.
                    selectedIndex = Math.Min(titleReplacementsListView.SelectedIndices[0], titleReplacementsListView.Items.Count - 1);
                }
            }

            titleReplacementsListView.Items.Clear();

            index = 0;
            foreach (TitleReplacement tr in settings.TitleReplacement)
            {
                ListViewItem newItem = titleReplacementsListView.Items.Add(tr.Search);
                newItem.SubItems.Add(tr.Replace);
                if (index == selectedIndex)
                    newItem.Selected = true;
                index++;
            }
        }

        private void MoveRuleDown(object sender, EventArgs e)
        {
            if (titleReplacementsListView.SelectedItems.Count == 0) return;
            int index = titleReplacementsListView.SelectedIndices[0];
            // The last row cannot move down.
            if (index == titleReplacementsListView.Items.Count - 1) return;
            MoveRule(index, index + 1);
        }

        private void RemoveTitleReplacement(object sender, EventArgs e)
        {
            if (titleReplacementsListView.SelectedItems.Count == 0) return;
            int selected = titleReplacementsListView.SelectedIndices[0];
            // The rebuild keeps the old index, and the lines below also select the row above. For
            // example, removing row 3 selects row 2; removing row 0 returns after the rebuild.
            AppSettings.TitleReplacement.RemoveAt(selected);
            UpdateTitleReplacementList(AppSettings, true);
            addTitleReplacementButton.Enabled = true;
            selected--;
            if (selected < 0) return;
            titleReplacementsListView.Items[selected].Selected = true;
        }

        private void AddTitleReplacement(object sender, EventArgs e)
        {
            var tr = new TitleReplacement();
            tr.Search = TranslationUtil.GetTranslation("AppSettingsForm", "NewSearchText", "search text");
            tr.Search = GetUniqueSearchText(tr.Search);
            tr.Replace = "";
            AppSettings.TitleReplacement.Add(tr);
            UpdateTitleReplacementList(AppSettings, false);
            // The new rule is appended, so its row is last.
            titleReplacementsListView.Items[titleReplacementsListView.Items.Count - 1].Selected = true;
        }

        private void UpdateTranslation()
        {
            // The settings are stored first so UserLanguage holds the current combo selection;
            // this also commits the form's other fields.
            AppSettings = StoreAppSettings();
            TranslationHelper.Instance.SetTemporaryTranslation(AppSettings.UserLanguage);
            TranslationHelper.Instance.TranslateForms();
        }

        private void ApplyLanguageButton_Click(object sender, EventArgs e)
        {
            UpdateTranslation();
        }

        private void DonationLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void PrintersListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // Only column 2, the profile column, opens the combo box editor.
            if (e.SubItem == 2) printersListView.StartEditing(printerProfileComboBox, e.Item, e.SubItem);
        }

        private void PrintersListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            // Combo index 0 stands for no profile and is stored as an empty string; otherwise the
            // profile is looked up by its shown name, and its Guid is stored under the selected
            // printer's name.
            if (printerProfileComboBox.SelectedIndex != 0)
            {
                var profile = _pdfCreatorSettings.GetProfileByName(printerProfileComboBox.Text);
                _printerMapping[printersListView.SelectedItems[0].Text] = profile.Guid;
            }
            else
                _printerMapping[printersListView.SelectedItems[0].Text] = "";
        }

        private void AddPrinter(object sender, EventArgs e)
        {
            string name = CreateValidPrinterName("NewPrinter");
            string questionText = TranslationUtil.GetTranslation("InputBoxWindow", "EnterPrinterName", "Please enter the printer name:");
            name = RequestPrinterName(questionText, name);

            // The loop ends when the dialog is cancelled (null), or once a free name has been
            // added through the helper and the printer list refreshed.
            while (name != null)
            {
                if (PrinterUtil.IsFreePrinterName(name))
                {
                    CallPrinterHelper("/AddPrinter=" + name);
                    RefreshPrinterList();
                    return;
                }

                questionText = TranslationUtil.GetFormattedTranslation("AppSettingsForm", "PrinterAlreadyExists", "A printer named '{0}' already exists. Please enter another name:", name);
                // A taken name is turned into a numbered suggestion before the user is asked
                // again.
                name = CreateValidPrinterName(name);
                name = RequestPrinterName(questionText, name);
            }
        }

        private string CreateValidPrinterName(string baseName)
        {
            // Numbers are appended to the base name each time, not stacked: if "NewPrinter" and
            // "NewPrinter2" are taken, the result is "NewPrinter3".
            int counter = 2;
            string name = baseName;

            while (!PrinterUtil.IsFreePrinterName(name))
            {
                name = baseName + counter++;
            }

            return name;
        }

        private string RequestPrinterName(string questionText, string printerName)
        {
            var inputBox = new InputBoxWindow();
            inputBox.IsValidInput = PrinterUtil.IsValidPrinterName;
            inputBox.QuestionText = questionText;
            inputBox.InputText = printerName;

            // ShowDialog returns a nullable bool, so both false and null count as a cancel and
            // return null.
            if (inputBox.ShowDialog() != true)
                return null;

            return inputBox.InputText;
        }
    }
}
