/*
 * Code-behind for the hot-folder panel. Its browse button opens a folder picker with a translated
 * title and hands it HotFolderTextBox to fill, and its Loaded handler translates the control.
 * ViewModel only casts DataContext, so it is null until one is set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls;

namespace taldario.HotFolder.Views.UserControls.HotFolderConfigUserControls
{
    /// <summary>
    /// Interaction logic for HotFolderUserControl.xaml
    /// </summary>
    public partial class HotFolderUserControl
    {
        public HotFolderUserControl()
        {
            InitializeComponent();
        }

        public HotFolderConfigViewModel ViewModel => (HotFolderConfigViewModel)DataContext;

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void BrowseHotFolderButton_Click(object sender, RoutedEventArgs e)
        {
            var folderBrowser = new FolderBrowser();
            var title = TranslationUtil.Instance.GetTranslation("SettingsWindow", "SelectHotFolder", "Select a folder to watch.");
            folderBrowser.BrowseFolder(HotFolderTextBox, title);
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void HotFolderUserControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Runs on each Loaded event, so a control that is unloaded and loaded again is
            // translated again.
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
