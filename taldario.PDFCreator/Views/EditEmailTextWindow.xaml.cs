using System.Windows;
using taldario.PDFCreator.Helper;

namespace taldario.PDFCreator.Views
{
    /// <summary>Edits a mail's subject, text and signature; OK gives them back, Cancel drops the edits.</summary>
    public partial class EditEmailTextWindow : Window
    {
        public EditEmailTextWindow()
        {
            InitializeComponent();
            TranslationUtil.TranslatorInstance.Translate(this);
        }

        public string Subject
        {
            get { return SubjectTextBox.Text; }
            set { SubjectTextBox.Text = value ?? ""; }
        }

        public string Body
        {
            get { return BodyTextBox.Text; }
            set { BodyTextBox.Text = value ?? ""; }
        }

        public string Signature
        {
            get { return SignatureTextBox.Text; }
            set { SignatureTextBox.Text = value ?? ""; }
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
