/*
 * The constructor fills in the texts, loading translates the window and checks the default text
 * once, and every edit checks again. OK sets the dialog result so that ShowDialog returns true,
 * after which the caller reads InputText.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using taldario.HotFolder.Utils;

namespace taldario.HotFolder.Views
{
    /// <summary>
    /// Asks for one line of text. When IsValidInput is set, OK is only enabled for input it
    /// accepts, and its message is shown below the box.
    /// </summary>
    public partial class InputBoxWindow
    {
        public InputBoxWindow(string title, string question, string defaultText = "")
        {
            InitializeComponent();
            Title = title;
            QuestionText.Text = question;
            InputTextBox.Text = defaultText;
        }

        public Func<string, InputBoxValidation> IsValidInput { get; set; }

        public string InputText => InputTextBox.Text;

        private void InputBoxWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
            // Checking once here makes the OK button and the message match the default text before
            // anything is typed.
            Validate();
            InputTextBox.SelectAll();
            InputTextBox.Focus();
        }

        private void InputTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            Validate();
        }

        private void Validate()
        {
            // With no check set, the OK button and the message are left as they are.
            if (IsValidInput == null)
                return;

            var validation = IsValidInput(InputTextBox.Text);
            OkButton.IsEnabled = validation.IsValid;
            ValidationMessageText.Text = validation.Message;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
