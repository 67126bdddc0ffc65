// Stand-in for UXDivers.Grial: theme resource types (color alias, gradients, palette, border style) and the cell marker.
namespace UXDivers.Grial;

public interface IGrialCell
{
}

public enum BorderStyle
{
    None,
    RoundRect,
    Underline,
}

// As a resource element it yields its Value, so the key holds a plain Color.
public class XamlColorAlias : IMarkupExtension<Color>
{
    public Color Value { get; set; }

    public Color ProvideValue(IServiceProvider serviceProvider) => Value;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => Value;
}

[ContentProperty(nameof(Items))]
public class ColorizePalette
{
    public IList<Color> Items { get; } = new List<Color>();
}

[ContentProperty(nameof(Colors))]
public class LinearGradient : BindableObject
{
    public static readonly BindableProperty AngleProperty = Bp.Create<LinearGradient, double>("Angle");

    public IList<GradientColor> Colors { get; } = new List<GradientColor>();
}

public class GradientColor : BindableObject
{
    public static readonly BindableProperty ColorProperty = Bp.Create<GradientColor, Color>("Color");
    public static readonly BindableProperty OpacityProperty = Bp.Create<GradientColor, double>("Opacity", 1d);
    public static readonly BindableProperty PositionProperty = Bp.Create<GradientColor, double?>("Position");
}
