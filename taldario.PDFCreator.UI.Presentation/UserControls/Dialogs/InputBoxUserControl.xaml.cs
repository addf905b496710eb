/*
 * Shows an input box dialog view whose bindings read from the supplied view model.
 */
using MahApps.Metro.Controls;
using System.Windows.Controls;

namespace taldario.PDFCreator.UI.Presentation.UserControls.Dialogs
{
    public partial class InputBoxUserControl : UserControl
    {
        public InputBoxUserControl(InputBoxWindowViewModel viewModel)
        {
            // The data context is set before the markup loads, so bindings find it right away.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
