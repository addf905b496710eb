/*
 * Event handlers for the application settings form cover importing a settings file, showing
 * context help, managing the list of API keys and clearing the log. An import works on a copy of
 * the current settings. It replaces _pdfCreatorSettings only after the loaded data passes
 * validation and repair, then pushes it into the controls through ApplyAppSettings. Adding and
 * removing API keys change AppSettings.ApiAccess and then call UpdateAddApiKeyButton, and removal
 * also keeps the list view in step. Help is shown for whichever tab page is active, from either
 * the Help button or F1.
 */
using taldario.Controls.TabControl;
using taldario.DataStorage.Storage;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Views;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettingsButton_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = TranslationHelper.GetTranslation("", "", "");
            openFileDialog.Title = TranslationHelper.GetTranslation("", "", "");
            // Cancelling the file dialog ends the import with no change.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            string caption = TranslationHelper.GetTranslation("", "", "");
            string message = TranslationHelper.GetTranslation("", "", "");
            // Only an explicit Yes to the warning continues; answering No or closing the window
            // leaves the settings as they are.
            if (MessageWindow.ShowTopMost(caption, message, MessageWindowButtons.YesNo, MessageWindowIcon.Warning) != MessageWindowResponse.Yes)
                return;

            IniStorage iniStorage = new IniStorage(PdfCreatorEncodingHelper.GetPdfCreatorEncoding());
            // Loading into a copy means a file that fails validation never touches the settings
            // the form is currently showing.
            PdfCreatorSettings settings = SettingsHelper.GetSettingsCopy();
            settings.LoadData(iniStorage, openFileDialog.FileName);

            // Invalid settings are rejected with an error and discarded, so repair is attempted
            // only on settings that already passed this check.
            if (!SettingsHelper.CheckValidSettings(settings))
            {
                string errorCaption = TranslationHelper.GetTranslation("", "", "");
                string errorMessage = TranslationHelper.GetTranslation("", "", "");
                MessageWindow.ShowTopMost(errorCaption, errorMessage, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            SettingsHelper.RepairSettings(settings);
            // The field is replaced before ApplyAppSettings so that the stored settings and the
            // controls refer to the same object.
            _pdfCreatorSettings = settings;
            ApplyAppSettings(settings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpButton_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppSettingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                ShowHelp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHelp()
        {
            // The cast assumes every page of the tab control is a PiTabPage.
            PiTabPage piTabPage = (PiTabPage)settingsTabControl.ActivePage;

            // Each known page maps to its own help topic, and any other page falls back to the
            // general topic, the same one the general page uses.
            if (piTabPage == generalTabPage)
                UserGuideHelper.ShowHelp(this, HelpTopic.AppGeneral);
            else if (piTabPage == printersTabPage)
                UserGuideHelper.ShowHelp(this, HelpTopic.AppPrinters);
            else if (piTabPage == titleTabPage)
                UserGuideHelper.ShowHelp(this, HelpTopic.AppTitle);
            else if (piTabPage == apiServicesTabPage)
                UserGuideHelper.ShowHelp(this, HelpTopic.AppApiServices);
            else if (piTabPage == debugTabPage)
                UserGuideHelper.ShowHelp(this, HelpTopic.AppDebug);
            else
                UserGuideHelper.ShowHelp(this, HelpTopic.AppGeneral);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddApiKeyButton_Click(object sender, EventArgs e)
        {
            InputBoxWindow window = new InputBoxWindow();
            window.Title = "";
            string apiKey = "";
            string name = "";

            window.QuestionText = "TaldaRio API-Key";
            // ShowDialog returns a nullable bool, so both false and null count as a cancel and
            // leave the API list unchanged.
            bool? dialogResult = window.ShowDialog();
            if (dialogResult != true)
                return;
            apiKey = window.InputText;
            // A closed window cannot be shown again, so the name prompt gets a new one.
            window.InputText = "";
            // Keys shorter than eight characters are refused; for example, a five-character key
            // shows the error and nothing is stored.
            if (string.IsNullOrEmpty(apiKey) || apiKey.Length < 8)
            {
                MessageWindow.ShowTopMost("", "", MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            window = new InputBoxWindow();
            window.QuestionText = "Name";
            dialogResult = window.ShowDialog();
            if (dialogResult != true)
                return;
            name = window.InputText;
            window.InputText = "";
            // A name must not be empty; unlike the key, it has no minimum length.
            if (string.IsNullOrEmpty(name))
            {
                MessageWindow.ShowTopMost("", "", MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            // The entry is stored only after both prompts succeed, and it is always created with
            // the TaldaRio provider.
            ApiAccess apiAccess = new ApiAccess();
            apiAccess.ApiProvider = ApiProvider.TaldaRio;
            apiAccess.ApiKey = apiKey;
            apiAccess.Name = name;
            AppSettings.ApiAccess.Add(apiAccess);
            UpdateAddApiKeyButton();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveApiKeyButton_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to remove, and reading SelectedIndices[0] below
            // would fail.
            if (apiAccessListView.SelectedItems.Count == 0)
                return;

            // The selected index is used directly on AppSettings.ApiAccess, so this relies on the
            // list view rows being in the same order as that collection. The row is removed
            // afterwards because removing it first would drop it from the selection this line
            // reads.
            AppSettings.ApiAccess.RemoveAt(apiAccessListView.SelectedIndices[0]);
            apiAccessListView.Items.Remove(apiAccessListView.SelectedItems[0]);
            UpdateAddApiKeyButton();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CleanApiKeysAndServicesButton_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditApiAccessButton_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApiAccessListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove and edit act on the selected row, so both buttons are enabled only while a
            // row is selected.
            bool enabled = apiAccessListView.SelectedItems.Count > 0;
            removeApiKeyButton.Enabled = enabled;
            editApiAccessButton.Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearLogButton_Click(object sender, EventArgs e)
        {
            // The log is emptied rather than deleted, and only when it exists, so clearing never
            // creates a new file.
            if (File.Exists(LoggingHelper.LogFile))
                File.WriteAllText(LoggingHelper.LogFile, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, after which the base
            // form releases its own resources.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
