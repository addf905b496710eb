using System;
using System.Globalization;
using System.Windows.Data;

namespace taldario.HotFolder.Views.Controls
{
    /// <summary>
    /// Binds a radio button to one value of an enum property: checked while the property holds the
    /// value named by the converter parameter; checking it sets that value.
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString().Equals((string) parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? Enum.Parse(targetType, (string) parameter) : Binding.DoNothing;
        }
    }
}
