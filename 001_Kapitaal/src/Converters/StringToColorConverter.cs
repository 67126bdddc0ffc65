using System.Globalization;

namespace Kapitaal;

/// <summary>
/// A hex colour text ("#921461") as a Color.
/// </summary>
public class StringToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is string hex ? Color.FromArgb(hex) : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
