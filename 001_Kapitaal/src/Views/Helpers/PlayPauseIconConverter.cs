using System.Globalization;

namespace Kapitaal.Views.Helpers;

/// <summary>
/// Playing shows the pause glyph, stopped the play glyph (the glyphs ChatPage's triggers use).
/// </summary>
public class PlayPauseIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true ? "\ue919" : "\ue91b";

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
