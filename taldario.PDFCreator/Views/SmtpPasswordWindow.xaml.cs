using System.Windows;
using taldario.PDFCreator.Helper;
using taldario.PDFCreator.ViewModels;

namespace taldario.PDFCreator.Views
{
    /// <summary>Asks for the SMTP password; the middle button removes the stored one.</summary>
    public partial class SmtpPasswordWindow : Window
    {
        public SmtpPasswordWindow(SmtpPasswordMiddleButton middleButton)
        {
            InitializeComponent();
            TranslationUtil.TranslatorInstance.Translate(this);
            // Collapsed, not Hidden, so the Remove button takes no room when it is not offered.
            RemoveButton.Visibility = middleButton == SmtpPasswordMiddleButton.Remove ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>For a single mail: shows its sender and recipients above the password.</summary>
        public SmtpPasswordWindow(SmtpPasswordMiddleButton middleButton, string address, string recipients)
            : this(middleButton)
        {
            MailInfoText.Text = TranslationUtil.GetFormattedTranslation("SmtpPasswordWindow", "MailInfo",
                "Sender: {0}\nRecipients: {1}", address, recipients);
            MailInfoText.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Only the two button handlers change this, so closing the window any other way returns
        /// Cancel.
        /// </summary>
        public SmtpPasswordResponse Response { get; private set; } = SmtpPasswordResponse.Cancel;

        public string SmtpPassword
        {
            get { return PasswordBox.Password; }
            // A null password shows as an empty box.
            set { PasswordBox.Password = value ?? ""; }
        }

        public SmtpPasswordResponse ShowDialogTopMost()
        {
            // Set before ShowDialog so the window is on top from the moment it appears.
            Topmost = true;
            ShowDialog();
            return Response;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Set before DialogResult, because setting DialogResult closes the modal window.
            Response = SmtpPasswordResponse.OK;
            DialogResult = true;
        }

        private void RemoveButton_OnClick(object sender, RoutedEventArgs e)
        {
            Response = SmtpPasswordResponse.Remove;
            DialogResult = true;
        }
    }
}
