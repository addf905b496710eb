using System.Windows;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.ViewModels;

namespace taldario.PDFCreator.Views
{
    /// <summary>Asks for the FTP password; the middle button removes the stored one.</summary>
    public partial class FtpPasswordWindow : Window
    {
        public FtpPasswordWindow(FtpPasswordMiddleButton middleButton)
        {
            InitializeComponent();
            TranslationUtil.TranslatorInstance.Translate(this);
            RemoveButton.Visibility = middleButton == FtpPasswordMiddleButton.Remove ? Visibility.Visible : Visibility.Collapsed;
        }

        public FtpPasswordResponse Response { get; private set; } = FtpPasswordResponse.Cancel;

        public string FtpPassword
        {
            get { return PasswordBox.Password; }
            set { PasswordBox.Password = value ?? ""; }
        }

        public FtpPasswordResponse ShowDialogTopMost()
        {
            Topmost = true;
            ShowDialog();
            return Response;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            Response = FtpPasswordResponse.OK;
            DialogResult = true;
        }

        private void RemoveButton_OnClick(object sender, RoutedEventArgs e)
        {
            Response = FtpPasswordResponse.Remove;
            DialogResult = true;
        }
    }
}
