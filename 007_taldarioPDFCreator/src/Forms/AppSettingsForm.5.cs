using taldario.Controls.TabControl;
using taldario.DataStorage.Storage;
using taldario.PDFCreator.Core.Settings;
using taldario.PDFCreator.Core.Settings.Enums;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.ViewModels;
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
            ke9Q73CCCM.Filter = (string)TranslationHelper.GetTranslation("", "", "");
            ke9Q73CCCM.Title = (string)TranslationHelper.GetTranslation("", "", "");
            if (ke9Q73CCCM.ShowDialog() != DialogResult.OK)
                return;

            string caption = (string)TranslationHelper.GetTranslation("", "", "");
            string message = (string)TranslationHelper.GetTranslation("", "", "");
            // Importing overwrites every shown setting, so anything but an explicit Yes cancels
            // it.
            if (MessageWindow.ShowTopMost(caption, message, MessageWindowButtons.YesNo, MessageWindowIcon.Warning) != MessageWindowResponse.Yes)
                return;

            IniStorage ms = new IniStorage(PdfCreatorEncodingHelper.GetPdfCreatorEncoding());
            PdfCreatorSettings x = (PdfCreatorSettings)SettingsHelper.GetSettingsCopy();
            // The import is loaded into a copy of the current settings, so a cancelled or invalid
            // import never touches the live settings.
            x.LoadData(ms, ke9Q73CCCM.FileName);

            // An invalid file is rejected before any repair or assignment, leaving the dialog
            // showing its previous values.
            if (!SettingsHelper.CheckValidSettings(x))
            {
                string errorCaption = (string)TranslationHelper.GetTranslation("", "", "");
                string errorMessage = (string)TranslationHelper.GetTranslation("", "", "");
                MessageWindow.ShowTopMost(errorCaption, errorMessage, MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            // Repair runs only after the validity check, and before the settings are stored and
            // shown.
            SettingsHelper.RepairSettings(x);
            // The field is replaced before ApplyAppSettings, so later reads of it see the imported
            // copy.
            htoPBoF2hv = x;
            ApplyAppSettings(x);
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
            PiTabPage piTabPage = (PiTabPage)VVEQlZyY2n.ActivePage;

            // Each tab maps to its own help topic, and any tab not listed falls back to the
            // general topic.
            if (piTabPage == mkLQoQg6Wg)
                UserGuideHelper.ShowHelp(u1PQuBKafJ, HelpTopic.AppGeneral);
            else if (piTabPage == KLYQ8pUkNj)
                UserGuideHelper.ShowHelp(u1PQuBKafJ, HelpTopic.AppPrinters);
            else if (piTabPage == KWiQNP3cvm)
                UserGuideHelper.ShowHelp(u1PQuBKafJ, HelpTopic.AppTitle);
            else if (piTabPage == BHYQBdF9Qa)
                UserGuideHelper.ShowHelp(u1PQuBKafJ, HelpTopic.AppApiServices);
            else if (piTabPage == GsaQ9bZwPV)
                UserGuideHelper.ShowHelp(u1PQuBKafJ, HelpTopic.AppDebug);
            else
                UserGuideHelper.ShowHelp(u1PQuBKafJ, HelpTopic.AppGeneral);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddApiKeyButton_Click(object sender, EventArgs e)
        {
            InputBoxWindow window = new InputBoxWindow();
            window.LabelText = "";
            string value = "";
            string name = "";

            window.TextBoxHeader = ("TaldaRio API-Key");
            bool? retroIupfk2JOX4lswy6lUk = window.ShowDialog();
            if (retroIupfk2JOX4lswy6lUk != true)
                return;
            value = ((string)window.TextBoxText);
            // The same window is reused for the name prompt, so its text is cleared before it is
            // shown again.
            window.TextBoxText = "";
            // Keys shorter than 8 characters are refused, and so are null and empty ones; for
            // example "abc1234" with 7 characters fails.
            if (string.IsNullOrEmpty(value) || value.Length < 8)
            {
                MessageWindow.ShowTopMost("", "", MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            window.TextBoxHeader = ("Name");
            retroIupfk2JOX4lswy6lUk = window.ShowDialog();
            if (retroIupfk2JOX4lswy6lUk != true)
                return;
            name = (string)window.TextBoxText;
            window.TextBoxText = "";
            // Names are held to the same minimum of 8 characters as the key.
            if (string.IsNullOrEmpty(name) || name.Length < 8)
            {
                MessageWindow.ShowTopMost("", "", MessageWindowButtons.OK, MessageWindowIcon.Error);
                return;
            }

            ApiAccess apiAccess = new ApiAccess();
            apiAccess.ApiProvider = ApiProvider.TaldaRio;
            apiAccess.ApiKey = (value);
            apiAccess.Name = name;
            // The key is added only after both prompts were confirmed and passed the length
            // checks; cancelling either one adds nothing.
            AppSettings.ApiAccess.Add(apiAccess);
            judgeAddButton();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveApiKeyButton_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to remove, and SelectedItems[0] would throw.
            if (mn5Q5M4Wei.SelectedItems.Count == 0)
                return;

            // The settings entry is removed before the list item, because removing the item first
            // would change what SelectedItems[0] refers to.
            AppSettings.ApiAccess.Remove(mn5Q5M4Wei.SelectedItems[0]);
            mn5Q5M4Wei.Items.Remove(mn5Q5M4Wei.SelectedItems[0]);
            judgeAddButton();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cleanApiKeysAndServicesButton_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApiAccessesView_DoubleClick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void apiAccessesView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons depend on a selected entry, so they are disabled whenever the selection
            // is empty.
            bool enabled = mn5Q5M4Wei.SelectedItems.Count > 0;
            HJF3cND3oM.Enabled = enabled;
            cOF3wbAwFx.Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearLogButton_Click(object sender, EventArgs e)
        {
            // Clearing empties the log file but keeps it, and a missing file is left uncreated.
            if (File.Exists(LoggingHelper.LogFile))
                File.WriteAllText(LoggingHelper.LogFile, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released here, and only when called from Dispose rather
            // than from the finalizer.
            if (disposing && qGbPLZpE0g != null)
                qGbPLZpE0g.Dispose();
            base.Dispose(disposing);
        }
    }
}
