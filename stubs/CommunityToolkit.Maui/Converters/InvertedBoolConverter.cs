// Stand-in for CommunityToolkit.Maui: the converter that negates a bool, both ways.
using System.Globalization;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Converters")]

namespace CommunityToolkit.Maui.Converters;

public class InvertedBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Negate(value);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Negate(value);

    static object Negate(object value) => value is bool b ? !b : BindableProperty.UnsetValue;
}
