using System.Windows;
using taldario.HotFolder.Utils;

namespace taldario.HotFolder.Views
{
    /// <summary>
    /// Shows a message with OK, and Cancel when asked for; ShowDialog gives true for OK.
    /// </summary>
    public partial class MessageDialog
    {
        public MessageDialog(string message, bool showCancel)
            : this(message, false, showCancel)
        {
        }

        public MessageDialog(string message, bool showInput, bool showCancel)
        {
            InitializeComponent();
            // Translated before the caller's texts are set, so SetButtonTexts has the last word.
            TranslationUtil.Instance.TranslatorInstance.Translate(this);

            MessageText.Text = message;
            InputTextBox.Visibility = showInput ? Visibility.Visible : Visibility.Collapsed;
            CancelButton.Visibility = showCancel ? Visibility.Visible : Visibility.Collapsed;
        }

        public void SetButtonTexts(string okText, string cancelText)
        {
            OkButton.Content = okText;
            CancelButton.Content = cancelText;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
