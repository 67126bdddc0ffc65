// Stand-in for UXDivers.Grial: plain views (cards, badge, images, rating) holding their properties, no drawing.
namespace UXDivers.Grial;

public enum IconAttribute
{
    Regular,
    Filled,
}

public class CardView : Grid
{
    public static readonly BindableProperty CornerRadiusProperty = Bp.Create<CardView, CornerRadius>(nameof(CornerRadius));
    public static readonly BindableProperty HasShadowProperty = Bp.Create<CardView, bool>(nameof(HasShadow));
    public static readonly BindableProperty ShadowOpacityProperty = Bp.Create<CardView, float>("ShadowOpacity");
    public static readonly BindableProperty ShadowSizeProperty = Bp.Create<CardView, float>("ShadowSize");

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public bool HasShadow
    {
        get => (bool)GetValue(HasShadowProperty);
        set => SetValue(HasShadowProperty, value);
    }
}

public class ExtendedGrid : Grid
{
    public static readonly BindableProperty TrimTopShapeProperty = Bp.Create<ExtendedGrid, TrimShape>("TrimTopShape");
    public static readonly BindableProperty TrimTopHeightProperty = Bp.Create<ExtendedGrid, double>("TrimTopHeight");
}

// Default values carry the exact property types: callers reuse them as defaults of their own properties.
public class Badge : ContentView
{
    public static readonly BindableProperty AutoHideProperty = Bp.Create<Badge, bool>("AutoHide", true);
    public static readonly BindableProperty SizeProperty = Bp.Create<Badge, double>("Size", 18d);
    public static readonly BindableProperty BorderSizeProperty = Bp.Create<Badge, double>("BorderSize", 0d);
    public static readonly BindableProperty BorderColorProperty = Bp.Create<Badge, Color>("BorderColor");
    public static readonly BindableProperty TextProperty = Bp.Create<Badge, string>("Text");
    public static readonly BindableProperty TextColorProperty = Bp.Create<Badge, Color>("TextColor", Colors.White);
    public static readonly BindableProperty FontSizeProperty = Bp.Create<Badge, double>("FontSize", 10d);
    public static readonly BindableProperty FontFamilyProperty = Bp.Create<Badge, string>("FontFamily");
}

public class CircleImage : ContentView
{
    public static readonly BindableProperty SourceProperty = Bp.Create<CircleImage, ImageSource>("Source");
    public static readonly BindableProperty SizeProperty = Bp.Create<CircleImage, double>("Size");
    public static readonly BindableProperty BorderSizeProperty = Bp.Create<CircleImage, double>("BorderSize");
    public static readonly BindableProperty BorderColorProperty = Bp.Create<CircleImage, Color>("BorderColor");

    public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
    public double Size { get => (double)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
    public double BorderSize { get => (double)GetValue(BorderSizeProperty); set => SetValue(BorderSizeProperty, value); }
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
}

public class RoundedImage : ContentView
{
    public static readonly BindableProperty SourceProperty = Bp.Create<RoundedImage, ImageSource>("Source");
    public static readonly BindableProperty SizeProperty = Bp.Create<RoundedImage, double>("Size");
    public static readonly BindableProperty BorderSizeProperty = Bp.Create<RoundedImage, double>("BorderSize");
    public static readonly BindableProperty BorderColorProperty = Bp.Create<RoundedImage, Color>("BorderColor");
    public static readonly BindableProperty CornerRadiusProperty = Bp.Create<RoundedImage, CornerRadius>("CornerRadius");
}

public class Rating : ContentView
{
    public static readonly BindableProperty ValueProperty = Bp.Create<Rating, double>("Value");
    public static readonly BindableProperty MaxValueProperty = Bp.Create<Rating, double>("MaxValue", 5d);
    public static readonly BindableProperty SpacingProperty = Bp.Create<Rating, double>("Spacing");
    public static readonly BindableProperty IconFontSizeProperty = Bp.Create<Rating, double>("IconFontSize");
}
