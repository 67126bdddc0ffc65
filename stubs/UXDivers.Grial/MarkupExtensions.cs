// Stand-in for UXDivers.Grial: Eval, IfEval and OnOrientation* markup extensions (portrait/default values only).
using System.ComponentModel;
using System.Globalization;

namespace UXDivers.Grial;

internal static class ValueText
{
    // Converts XAML text to the target type with the type's own converter.
    public static object Convert(string text, Type type)
    {
        if (text == null || type == typeof(string) || type == typeof(object))
            return text;
        TypeConverter converter = type == typeof(LayoutOptions) ? new LayoutOptionsConverter()
            : type == typeof(RowDefinitionCollection) ? new RowDefinitionCollectionTypeConverter()
            : TypeDescriptor.GetConverter(type);
        return converter.ConvertFromInvariantString(text);
    }
}

// Binding on A converted by a function of A's value.
internal sealed class FuncConverter(Func<object, Type, object> convert) : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => convert(value, targetType);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;

    public static object Bind(BindingBase a, Func<object, Type, object> convert, object fallback) => a is Binding b
        ? new Binding(b.Path, BindingMode.OneWay, new FuncConverter(convert), source: b.Source) { FallbackValue = fallback }
        : fallback;
}

// Products of numbers and A, e.g. '0.55 * A'.
public class EvalExtension : IMarkupExtension
{
    public BindingBase A { get; set; }

    public string Expression { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider) => FuncConverter.Bind(A, (value, _) => Evaluate(value), 0d);

    double Evaluate(object a)
    {
        double result = 1;
        foreach (var part in (Expression ?? "0").Split('*'))
        {
            var term = part.Trim();
            if (term == "A")
                result *= a is IConvertible ? System.Convert.ToDouble(a, CultureInfo.InvariantCulture) : 0;
            else if (double.TryParse(term, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                result *= number;
        }
        return result;
    }
}

// 'A == Some.Value' picks Then when A's text equals the last dotted part, else Else.
public class IfEvalExtension : IMarkupExtension
{
    public BindingBase A { get; set; }

    public string Expression { get; set; }

    public string Then { get; set; }

    public string Else { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider) =>
        FuncConverter.Bind(A, (value, type) => ValueText.Convert(IsTrue(value) ? Then : Else, type), null);

    bool IsTrue(object a)
    {
        var sides = (Expression ?? "").Split("==");
        return sides.Length == 2 && a?.ToString() == sides[1].Trim().Split('.')[^1];
    }
}

public abstract class OnOrientationExtension<T> : IMarkupExtension<T>
{
    public string Default { get; set; }
    public string Portrait { get; set; }
    public string Landscape { get; set; }
    public string PortraitPhone { get; set; }
    public string LandscapePhone { get; set; }
    public string PortraitTablet { get; set; }
    public string LandscapeTablet { get; set; }

    protected virtual T Fallback => default;

    public T ProvideValue(IServiceProvider serviceProvider)
    {
        var text = Portrait ?? PortraitPhone ?? Default;
        return text == null ? Fallback : (T)ValueText.Convert(text, typeof(T));
    }

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}

public class OnOrientationDoubleExtension : OnOrientationExtension<double>;

public class OnOrientationBoolExtension : OnOrientationExtension<bool>;

public class OnOrientationLayoutOptionsExtension : OnOrientationExtension<LayoutOptions>
{
    protected override LayoutOptions Fallback => LayoutOptions.Fill;
}

public class OnOrientationSizeRequestExtension : OnOrientationExtension<double>
{
    protected override double Fallback => -1d;
}

public class OnOrientationThicknessExtension : OnOrientationExtension<Thickness>;

public class OnOrientationRowDefinitionsExtension : OnOrientationExtension<RowDefinitionCollection>;
