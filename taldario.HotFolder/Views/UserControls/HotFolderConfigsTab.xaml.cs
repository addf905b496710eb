/*
 * Code-behind for the tab that lists hot-folder configurations, with buttons to create, delete and
 * rename them. When the view model reports a new current configuration, that same object is pushed
 * into each of the five panel view models, so all panels edit one shared config. Creation runs a
 * wizard only while a PDFCreator mutex is held, and deletion removes the entry and may then offer
 * to delete the matching PDFCreator printer and profile. Renaming edits the config's Name in place
 * and refreshes the list view.
 */
using HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls;
using taldario.HotFolder.Views.UserControls;
using taldario.HotFolder.Views.UserControls.HotFolderConfigUserControls;
using taldario.HotFolder.Views.Wizard;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace taldario.HotFolder.Views.UserControls
{
    /// <summary>
    /// Interaction logic for HotFolderConfigsTab.xaml
    /// </summary>
    public partial class HotFolderConfigsTab
    {
        public HotFolderConfigsTab()
        {
            InitializeComponent();
            // Needs InitializeComponent first, both for DataContext and for the named panels that
            // CurrentConfigChanged writes to.
            ViewModel.CurrentConfigChangedAction = CurrentConfigChanged;
        }

        public HotFolderConfigsTabViewModel ViewModel =>
            (HotFolderConfigsTabViewModel) DataContext;

        public void CurrentConfigChanged(HotFolderConfig config)
        {
            // Each panel's ViewModel casts its own DataContext, so every panel must hold one of
            // the expected type or this assignment throws.
            HotFolderUserControl.ViewModel.HotFolderConfig = config;
            SourceFilesUserControl.ViewModel.HotFolderConfig = config;
            UnprintableFilesUserControl.ViewModel.HotFolderConfig = config;
            PrinterUserControl.ViewModel.HotFolderConfig = config;
            FilterUserControl.ViewModel.HotFolderConfig = config;
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        private void CreateNewFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var mutex = new PdfCreatorMutex();
            // When the mutex cannot be taken, the user is told to exit PDFCreator instead of the
            // wizard starting.
            if (mutex.TryAcquireMutex())
            {
                StartWizard();
                // StartWizard catches every exception itself, so the mutex is released even when
                // the wizard fails.
                mutex.ReleaseMutex();
            }
            else
            {
                var dlg = new MessageDialog(TranslationUtil.Instance.GetTranslation("SettingsWindow", "StopPdfCreator", "You must exit PDFCreator before starting the New HotFolder Wizard, so the PDFCreator Settings can be accessed."), false);
                dlg.ShowDialog();
            }
        }

        private void StartWizard()
        {
            try
            {
                var wizardWindow = new Wizzard(ViewModel.Settings);
                var dlgRes = wizardWindow.ShowDialog();

                // A dialog closed without a true result, for example a cancelled one, creates
                // nothing.
                if (dlgRes != null && dlgRes.Value)
                    ViewModel.CreateNewFolder(wizardWindow.HotFolderConfig);
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the user sees no message.
                NLog.LogManager.GetCurrentClassLogger().Error($"An error occured in the Wizard: {ex}");
            }
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        private void DeleteCurrentFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var currentItem = ViewModel.GetCurrentItem();
            var dlg = new MessageDialog(TranslationUtil.Instance.GetFormattedTranslation("SettingsWindow", "StopWatching", "Do you really want to remove the configuration for {0}?", currentItem.Name), true);
            var dlgRes = dlg.ShowDialog();
            // The config is removed before the printer question, so declining that second dialog
            // still deletes the config.
            if (dlgRes != null && dlgRes.Value)
            {
                ViewModel.DeleteFolder(currentItem);
                QueryDeletePrinterAndProfile(currentItem);
            }
        }

        /// <summary>
        /// Each early return leaves the printer and profile untouched: no printer name, a printer
        /// Windows does not have, only one PDFCreator printer left, or a default profile. The
        /// printer and profile are removed from PDFCreator's settings, and those settings saved,
        /// only if the user then agrees and the helper deletes the printer.
        /// </summary>
        private void QueryDeletePrinterAndProfile(HotFolderConfig currentItem)
        {
            var pdfCreator = new Utils.PdfCreatorUtil.PdfCreator();
            var printerHelper = new Utils.PdfCreatorUtil.PrinterHelper(pdfCreator.PrinterHelperPath);

            var printerName = currentItem.Printer;
            if (string.IsNullOrWhiteSpace(printerName))
                return;

            if (!printerHelper.PrinterExists(printerName))
                return;

            if (IsLastPrinter())
                return;

            var profileName = pdfCreator.GetProfilenameForPrinter(printerName);

            if (pdfCreator.IsDefaultProfile(profileName))
                return;

            var dlg = new MessageDialog(TranslationUtil.Instance.GetFormattedTranslation("SettingsWindow", "QueryDeletePrinter",
                "Do you also want to delete the PDFCreator printer '{0}' and profile '{1}' that were assiged to the HotFolderConfig '{2}'?",
                printerName, profileName, currentItem.Name), true, true);

            dlg.SetButtonTexts(TranslationUtil.Instance.GetTranslation("SettingsWindow", "Yes", "Yes"), TranslationUtil.Instance.GetTranslation("SettingsWindow", "No", "No"));
            var dlgRes = dlg.ShowDialog();

            if (dlgRes == null || !dlgRes.Value)
                return;

            if (!printerHelper.DeletePrinter(printerName))
                return;

            pdfCreator.DeletePrinterAndProfile(printerName);
            pdfCreator.SavePdfCreatorSettings(pdfCreator.Settings);
        }

        private bool IsLastPrinter()
        {
            var windowsSpooler = new Utils.PdfCreatorUtil.WindowsSpooler();

            // With one PDFCreator printer the count is 1, so this returns true and the printer is
            // kept; with two it returns false.
            return windowsSpooler.GetPdfCreatorPrinters().Count <= 1;
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        private void RenameCurrentFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var currentItem = ViewModel.GetCurrentItem();

            var title = TranslationUtil.Instance.GetTranslation("InputBoxWindow", "RenameFolderTitle", "Rename HotFolder");
            var folderName = TranslationUtil.Instance.GetTranslation("InputBoxWindow", "RenameFolder", "Please enter a new name for the HotFolder:");

            var inputDlg = new InputBoxWindow(title, folderName, currentItem.Name);
            var dlgRes = inputDlg.ShowDialog();

            if (dlgRes != true)
                return;

            var newName = inputDlg.InputText;
            // Blank input or an unchanged name ends the rename silently, before the duplicate
            // check.
            if (string.IsNullOrWhiteSpace(newName) || newName.Equals(currentItem.Name))
                return;
            // A duplicate name is rejected with a message and leaves the config unchanged.
            if (ViewModel.CheckIfFolderNameExists(newName))
            {
                var dlg = new MessageDialog(TranslationUtil.Instance.GetTranslation("SettingsWindow", "NameExists",
                    "The chosen folder name exists already. Please choose a different one."), false);
                dlg.ShowDialog();
                return;
            }

            currentItem.Name = newName; //Rename current item
            // The name is changed on the existing object, so the list view needs Refresh to show
            // it.
            ViewModel.HotFolderListView.Refresh();
        }
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        private void HotFolderConfigsTab_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
