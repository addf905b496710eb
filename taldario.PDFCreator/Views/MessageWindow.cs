using System.Windows;
using System.Windows.Controls;

namespace taldario.PDFCreator.Views
{
    public enum MessageWindowButtons
    {
        OK,
        OKCancel,
        YesNo
    }

    public enum MessageWindowIcon
    {
        Info,
        Question,
        Warning,
        Exclamation,
        Error
    }

    public enum MessageWindowResponse
    {
        Cancel,
        OK,
        Yes,
        No
    }

    /// <summary>
    /// A modal message with the buttons asked for; it answers with the button pressed, and with
    /// Cancel (or No, where there is no Cancel) when it is closed otherwise.
    /// </summary>
    public class MessageWindow : Window
    {
        private MessageWindowResponse _response;

        private MessageWindow(string message, string caption, MessageWindowButtons buttons, MessageWindowIcon icon)
        {
            Title = caption;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            _response = buttons == MessageWindowButtons.YesNo ? MessageWindowResponse.No : MessageWindowResponse.Cancel;

            var buttonPanel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            switch (buttons)
            {
                case MessageWindowButtons.OK:
                    AddButton(buttonPanel, MessageWindowResponse.OK);
                    break;
                case MessageWindowButtons.OKCancel:
                    AddButton(buttonPanel, MessageWindowResponse.OK);
                    AddButton(buttonPanel, MessageWindowResponse.Cancel);
                    break;
                case MessageWindowButtons.YesNo:
                    AddButton(buttonPanel, MessageWindowResponse.Yes);
                    AddButton(buttonPanel, MessageWindowResponse.No);
                    break;
            }

            var content = new DockPanel { Margin = new Thickness(12) };
            DockPanel.SetDock(buttonPanel, Dock.Bottom);
            content.Children.Add(buttonPanel);
            content.Children.Add(new TextBlock
            {
                Text = message,
                MaxWidth = 480,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 0, 0, 12),
                Tag = icon
            });
            Content = content;
        }

        private void AddButton(Panel panel, MessageWindowResponse response)
        {
            var button = new Button { Content = response.ToString(), MinWidth = 80, Margin = new Thickness(6, 0, 0, 0) };
            button.Click += (sender, e) =>
            {
                _response = response;
                Close();
            };
            panel.Children.Add(button);
        }

        public static MessageWindowResponse Show(string message, string caption, MessageWindowButtons buttons, MessageWindowIcon icon)
        {
            var window = new MessageWindow(message, caption, buttons, icon);
            window.ShowDialog();
            return window._response;
        }

        /// <summary>Like Show, kept above all other windows.</summary>
        public static MessageWindowResponse ShowTopMost(string message, string caption, MessageWindowButtons buttons, MessageWindowIcon icon)
        {
            var window = new MessageWindow(message, caption, buttons, icon) { Topmost = true };
            window.ShowDialog();
            return window._response;
        }
    }
}
