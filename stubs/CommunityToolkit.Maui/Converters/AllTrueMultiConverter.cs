// Stand-in for CommunityToolkit.Maui: AllTrueMultiConverter, true when every bound value is true.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class AllTrueMultiConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
        values != null && values.All(value => value is true);

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
