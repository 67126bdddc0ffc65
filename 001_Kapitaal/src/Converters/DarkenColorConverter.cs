using System.Globalization;

namespace Kapitaal;

/// <summary>
/// A hex colour text as a darker Color (each channel at 70%), the dark end of a tile's gradient.
/// </summary>
public class DarkenColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string hex)
            return null;
        var color = Color.FromArgb(hex);
        return new Color(color.Red * 0.7f, color.Green * 0.7f, color.Blue * 0.7f, color.Alpha);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
