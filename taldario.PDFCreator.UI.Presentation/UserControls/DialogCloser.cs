using System.Windows;

namespace taldario.PDFCreator.UI.Presentation.UserControls
{
    /// <summary>
    /// Lets a window bind its DialogResult, which is no dependency property: setting the bound value
    /// sets the window's DialogResult, which closes it.
    /// </summary>
    public static class DialogCloser
    {
        public static readonly DependencyProperty DialogResultProperty = DependencyProperty.RegisterAttached(
            "DialogResult", typeof(bool?), typeof(DialogCloser), new PropertyMetadata(null, DialogResultChanged));

        public static bool? GetDialogResult(Window window)
        {
            return (bool?)window.GetValue(DialogResultProperty);
        }

        public static void SetDialogResult(Window window, bool? value)
        {
            window.SetValue(DialogResultProperty, value);
        }

        private static void DialogResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is Window window && e.NewValue != null)
                window.DialogResult = (bool?)e.NewValue;
        }
    }
}
