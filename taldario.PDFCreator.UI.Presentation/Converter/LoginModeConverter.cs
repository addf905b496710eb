/*
 * Picks a button Style from the application resources for a login-mode value, and supplies a
 * markup extension that hands a fixed Visibility value to XAML. The converter works one way only,
 * and the extension simply returns whatever Value holds.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace taldario.PDFCreator.UI.Presentation.Converter
{
    /// <summary>显示终端类型</summary>
    public class LoginModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value falls back to "1", so it gets the same style as mode "1".
            string loginMode = "1";
            if (value != null)
                loginMode = value.ToString().Trim();

            Style style = null;

            // The value is trimmed before comparing, so " 3 " selects winPhoneUserBtn, and every
            // value other than "1" or "3" (for example "2") selects winQQUserBtn.
            if (loginMode == "1")//微信终端
                style = Application.Current.Resources["winWxUserBtn"] as Style;
            else if (loginMode == "3")//安卓终端
                style = Application.Current.Resources["winPhoneUserBtn"] as Style;
            else
                style = Application.Current.Resources["winQQUserBtn"] as Style;
            // The "as Style" cast yields null when the resource under the key is not a Style.
            return style;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one way only, so converting back throws.
            throw new NotImplementedException();
        }
    }
    /// <summary>
        /// xaml 中获取属性值
        /// </summary>
         /// <typeparam name="T">枚举类型</typeparam>
    public abstract class ValueProviderExtension<T> : MarkupExtension
    {
        public T Value { get; set; }
        /// <summary>
        /// Returns Value unchanged, whether it was set by the constructor argument or by the
        /// property in XAML.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        { return Value; }
    }

    //GetVisibilityExtension 在xaml中提供UI显示状态
    public class GetVisibilityExtension : ValueProviderExtension<Visibility>
    {
        public GetVisibilityExtension() { }
        /// <summary>
        /// Lets XAML pass the Visibility positionally instead of through the Value property.
        /// </summary>
        public GetVisibilityExtension(Visibility value)
        {
            Value = value;
        }
    }
}
