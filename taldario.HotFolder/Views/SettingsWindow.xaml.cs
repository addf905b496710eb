/*
 * Hosts two tab controls whose view models share the one Settings object given to the constructor.
 * OK saves the hot folder configs first, then the general settings, sets DialogResult and closes;
 * any exception is turned into translated error text and shown in a message dialog, and the window
 * stays open. On load the window is translated and, when the wizard flag is set, the hot folder
 * tab is selected and a click on its create-new button is raised. Closing reverts the temporary
 * translation, and F1 or the help button shows help.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.PdfCreatorUtil;

namespace taldario.HotFolder.Views
{
    public partial class SettingsWindow : HotFolderWindow
    {
        /// <summary>
        /// Read only in the Loaded handler, to decide whether to start the new-config wizard at
        /// once.
        /// </summary>
        private readonly bool _openWithWizard;

        public SettingsWindow(Settings.Settings settings, bool openWithWizard)
        {
            _openWithWizard = openWithWizard;
            InitializeComponent();
            // Both view models get the same Settings instance, so changes from either tab end up
            // in one object.
            GeneralSettingsTabControl.ViewModel.Settings = settings;
            HotFolderConfigsTabControl.ViewModel.Settings = settings;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // If this Save throws, the general settings are not saved, DialogResult stays
                // unset and the window remains open.
                HotFolderConfigsTabControl.ViewModel.Save();
                GeneralSettingsTabControl.ViewModel.SaveChangesToSettings();
                DialogResult = true;
                Close();
            }
            catch (Exception ex)
            {
                // Builds the text from the exception with the current translation.
                var errorCodeInterpreter = new ErrorCodeInterpreter(TranslationUtil.Instance);
                var errorText = errorCodeInterpreter.InterpretErrorsInException(ex);
                new MessageDialog(errorText, false, false).ShowDialog();
            }
        }

        private void SettingsWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
            if (_openWithWizard)
            {
                HotFolderSettingsTab.IsSelected = true;
                // Raising ClickEvent runs the button's Click handlers as if the user had clicked
                // it, so the wizard opens right after the window is loaded.
                HotFolderConfigsTabControl.CreateNewButton.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
            }
        }

        /// <summary>
        ///     Opens the help, when F1 is pressed
        /// </summary>
        private void SettingsWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
                ShowHelp();
        }

        /// <summary>
        ///     Opens the help, when the help button is clicked
        /// </summary>
        private void HelpButton_OnClick(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        ///     Open the pdfcreator configuration
        /// </summary>
        private void PdfCreatorButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The path is PdfCreatorPath, where the printer program is installed; this button only
            // starts that program and changes no settings here.
            var pdfCreator = new HotFolder.Utils.PdfCreatorUtil.PdfCreator();

            Process.Start(pdfCreator.PdfCreatorPath);
        }

        /// <summary>
        ///     Reverts the temporary translation
        /// </summary>
        private void SettingsWindow_OnClosed(object sender, System.EventArgs e)
        {
            // Closed fires after both the OK path and any other close, so the revert runs either
            // way.
            TranslationUtil.Instance.RevertTemporaryTranslation();
        }
    }
}
