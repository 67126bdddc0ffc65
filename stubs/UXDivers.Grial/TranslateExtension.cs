// Stand-in for UXDivers.Grial: {grial:Translate Key} — a binding to the app's localized string for Key.
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace UXDivers.Grial;

[ContentProperty(nameof(Key))]
public class TranslateExtension : IMarkupExtension<Binding>
{
    public const string ResourcesKey = "DefaultStringResources";

    public string Key { get; set; }

    // The text is looked up each time the binding is applied, with the culture current then.
    public Binding ProvideValue(IServiceProvider serviceProvider) =>
        new(".", BindingMode.OneWay, Converter.Instance, source: Key ?? string.Empty);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);

    // The object under Application resources "DefaultStringResources" is the app's resx class;
    // its static ResourceManager gives the text. Key itself when anything is missing.
    public static string Translate(string key)
    {
        try
        {
            if (Application.Current?.Resources.TryGetValue(ResourcesKey, out var resources) == true && resources != null)
            {
                var property = resources.GetType().GetProperty("ResourceManager",
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (property?.GetValue(null) is ResourceManager manager)
                    return manager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
            }
        }
        catch (MissingManifestResourceException)
        {
        }
        return key;
    }

    sealed class Converter : IValueConverter
    {
        public static readonly Converter Instance = new();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Translate(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
