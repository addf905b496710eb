/*
 * Code-behind for the filter panel. It gives its FilterViewModel a callback that asks the user for
 * a new file-extension filter through a modal input box, and it translates the control's texts
 * once loaded. The view model decides what counts as valid input, because the dialog is handed its
 * ValidateNewFilter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls;
using taldario.HotFolder.Views.Controls;

namespace taldario.HotFolder.Views.UserControls.HotFolderConfigUserControls
{
    /// <summary>
    /// Interaction logic for FilterUserControl.xaml
    /// </summary>
    public partial class FilterUserControl
    {
        public FilterUserControl()
        {
            TranslationUtil = TranslationUtil.Instance;
            InitializeComponent();
            // DataContext must already be a FilterViewModel once InitializeComponent has run,
            // because this assignment reads it through the ViewModel cast.
            ViewModel.QueryNewFilter = QueryNewFilter;
        }

        public TranslationUtil TranslationUtil { get; set; }
        public FilterViewModel ViewModel => (FilterViewModel)DataContext;

        private string QueryNewFilter()
        {
            var title = TranslationUtil.GetTranslation("InputBoxWindow", "FilterTitle", "Fileextension filters");
            var fileExtensionFilter = TranslationUtil.GetTranslation("InputBoxWindow", "Filter", "Enter a file extension you whish to filter:");

            var inputDlg = new InputBoxWindow(title, fileExtensionFilter);
            inputDlg.IsValidInput = ViewModel.ValidateNewFilter;
            var dlgRes = inputDlg.ShowDialog();

            // A cancelled or closed dialog (false or null) yields an empty string rather than
            // null.
            if (dlgRes != true)
                return "";

            return inputDlg.InputText;
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void FilterUserControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
