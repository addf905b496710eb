/*
 * Code-behind for the panel that sets where unprintable files are moved. Its browse button lets
 * the user pick that folder into UnprintableFolderTextBox through a folder browser with a
 * translated title, and its Loaded handler translates the control.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls;

namespace taldario.HotFolder.Views.UserControls.HotFolderConfigUserControls
{
    /// <summary>
    /// Interaction logic for UnprintableFilesUserControl.xaml
    /// </summary>
    public partial class UnprintableFilesUserControl
    {        
        public UnprintableFilesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HotFolderConfigsTab reaches this view model through this cast when it switches the
        /// selected configuration.
        /// </summary>
        public UnprintableFileMoverViewModel ViewModel => (UnprintableFileMoverViewModel)DataContext;

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void BrowseUnprintableFolderButton_Click(object sender, RoutedEventArgs e)
        {
            var folderBrowser = new FolderBrowser();
            var title = TranslationUtil.Instance.GetTranslation("SettingsWindow", "SelectUnprintableFolder", "Select a folder to move unprintable files to.");
            folderBrowser.BrowseFolder(UnprintableFolderTextBox, title);
        }


        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void UnprintableFilesUserControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
