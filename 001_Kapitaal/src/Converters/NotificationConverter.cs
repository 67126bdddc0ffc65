using System.Globalization;

namespace Kapitaal.Converters;

/// <summary>
/// Shows a notification's type: a glyph where text is asked for, its colour where a colour is.
/// Status2 (handled) is a green check, every other type a blue bell.
/// </summary>
public class NotificationConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var handled = value is NotificationType.Status2;
        if (targetType == typeof(Color))
            return Helpers.ResourceHelper.FindResource<Color>(handled ? "OkColor" : "NotificationColor");
        return handled ? LucideFont.CheckCircle : LucideFont.Bell;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
