/*
 * Code-behind for the printer panel. Its button opens the autosave folder of the PDFCreator
 * profile tied to the selected printer, and its Loaded handler translates the control. The lookup
 * goes from printer name to profile GUID to autosave directory through the view model's
 * PdfCreator, then removes tokens through FileUtil, and finally creates the folder if needed
 * before the shell opens it.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls;
using taldario.HotFolder.Utils.PdfCreatorUtil;

namespace taldario.HotFolder.Views.UserControls.HotFolderConfigUserControls
{
    /// <summary>
    /// Interaction logic for PrinterUserControl.xaml
    /// </summary>
    public partial class PrinterUserControl
    {
        public PrinterUserControl()
        {
            InitializeComponent();
        }

        public PrinterUserControlViewModel ViewModel => (PrinterUserControlViewModel) DataContext;

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void OpenAutosaveLocationButton_OnClick(object sender, RoutedEventArgs e)
        {
            var pdfCreator = ViewModel.PdfCreator;
            var profileGuid = pdfCreator.GetProfileGuid(ViewModel.Printer);
            var profileAutosaveDirectory = pdfCreator.GetAutosaveTargetDirectory(profileGuid);

            // A profile without an autosave target directory leaves the button with no effect.
            if (profileAutosaveDirectory == null)
                return;

            var fileUtil = new FileUtil();
            var path = fileUtil.GetPathWithoutTokens(profileAutosaveDirectory);

            // Creating the folder first means Process.Start is never handed a path that does not
            // exist.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            System.Diagnostics.Process.Start(path);
            
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void PrinterUserControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
