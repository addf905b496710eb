/*
 * Code-behind for the panel that chooses where converted source files go. The browse button shows
 * a folder picker with a translated title so the user can fill SourceFilesFolderTextBox, and the
 * Loaded handler translates the control's texts.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls;

namespace taldario.HotFolder.Views.UserControls.HotFolderConfigUserControls
{
    /// <summary>
    /// Interaction logic for SourceFilesUserControl.xaml
    /// </summary>
    public partial class SourceFilesUserControl
    {
        public SourceFilesUserControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Cast on every access, so it reflects whichever DataContext is current and throws if that
        /// is another type.
        /// </summary>
        public SourceFileMoverViewModel ViewModel => (SourceFileMoverViewModel)DataContext;

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void BrowseSourceFilesFolderButton_Click(object sender, RoutedEventArgs e)
        {
            var folderBrowser = new FolderBrowser();
            var title = TranslationUtil.Instance.GetTranslation("SettingsWindow", "SelectDestinationFolder", "Select a folder to move the converted source files to.");

            // The browser gets SourceFilesFolderTextBox itself, not a string. The title is looked
            // up on every click.
            folderBrowser.BrowseFolder(SourceFilesFolderTextBox, title);
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void SourceFilesUserControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Translation happens on Loaded, after InitializeComponent has built the named
            // elements, and again on any later reload.
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
