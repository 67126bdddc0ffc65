using System.Globalization;

namespace Kapitaal.Views.Helpers;

/// <summary>
/// True becomes false and false true, both ways.
/// </summary>
public class InverseBooleanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;
}
