// Stand-in for UXDivers.Grial: attached-property holders (Effects, TrimmingEffects, Rtl, EntryProperties); values are only stored.
namespace UXDivers.Grial;

public enum TrimShape
{
    None,
    Rounded,
    Arc,
    Curve,
    Convex,
    RoundedCorners,
    InvertedRoundedCorners,
    Pyramid,
}

[Flags]
public enum IOSSafeAreaSides
{
    None = 0,
    Left = 1,
    Top = 2,
    Right = 4,
    Bottom = 8,
    All = Left | Top | Right | Bottom,
}

public static class Effects
{
    public static readonly BindableProperty CornerRadiusProperty = Bp.Attached<CornerRadius>(typeof(Effects), "CornerRadius");
    public static readonly BindableProperty ShadowProperty = Bp.Attached<bool>(typeof(Effects), "Shadow");
    public static readonly BindableProperty ShadowIOSOffsetProperty = Bp.Attached<float>(typeof(Effects), "ShadowIOSOffset");
    public static readonly BindableProperty BackgroundGradientProperty = Bp.Attached<LinearGradient>(typeof(Effects), "BackgroundGradient");
    public static readonly BindableProperty ApplyIOSSafeAreaAsPaddingProperty = Bp.Attached<IOSSafeAreaSides>(typeof(Effects), "ApplyIOSSafeAreaAsPadding");
    public static readonly BindableProperty IOSSafeAreaBottomSizeProperty = Bp.Attached<double>(typeof(Effects), "IOSSafeAreaBottomSize");
    public static readonly BindableProperty IgnoreIOSSafeAreaOnScrollViewProperty = Bp.Attached<IOSSafeAreaSides>(typeof(Effects), "IgnoreIOSSafeAreaOnScrollView");

    public static CornerRadius GetCornerRadius(BindableObject view) => (CornerRadius)view.GetValue(CornerRadiusProperty);

    public static void SetCornerRadius(BindableObject view, CornerRadius value) => view.SetValue(CornerRadiusProperty, value);

    public static bool GetShadow(BindableObject view) => (bool)view.GetValue(ShadowProperty);

    public static void SetShadow(BindableObject view, bool value) => view.SetValue(ShadowProperty, value);

    public static IOSSafeAreaSides GetApplyIOSSafeAreaAsPadding(BindableObject view) => (IOSSafeAreaSides)view.GetValue(ApplyIOSSafeAreaAsPaddingProperty);

    public static void SetApplyIOSSafeAreaAsPadding(BindableObject view, IOSSafeAreaSides value) => view.SetValue(ApplyIOSSafeAreaAsPaddingProperty, value);

    public static IOSSafeAreaSides GetIgnoreIOSSafeAreaOnScrollView(BindableObject view) => (IOSSafeAreaSides)view.GetValue(IgnoreIOSSafeAreaOnScrollViewProperty);

    public static void SetIgnoreIOSSafeAreaOnScrollView(BindableObject view, IOSSafeAreaSides value) => view.SetValue(IgnoreIOSSafeAreaOnScrollViewProperty, value);
}

public static class TrimmingEffects
{
    public static readonly BindableProperty TopShapeProperty = Bp.Attached<TrimShape>(typeof(TrimmingEffects), "TopShape");
    public static readonly BindableProperty TopHeightProperty = Bp.Attached<double>(typeof(TrimmingEffects), "TopHeight");

    public static TrimShape GetTopShape(BindableObject view) => (TrimShape)view.GetValue(TopShapeProperty);

    public static void SetTopShape(BindableObject view, TrimShape value) => view.SetValue(TopShapeProperty, value);

    public static double GetTopHeight(BindableObject view) => (double)view.GetValue(TopHeightProperty);

    public static void SetTopHeight(BindableObject view, double value) => view.SetValue(TopHeightProperty, value);
}

public static class Rtl
{
    public static readonly BindableProperty MirrorProperty = Bp.Attached<bool>(typeof(Rtl), "Mirror");
}

public static class EntryProperties
{
    public static readonly BindableProperty BorderColorProperty = Bp.Attached<Color>(typeof(EntryProperties), "BorderColor");
    public static readonly BindableProperty BorderWidthProperty = Bp.Attached<float>(typeof(EntryProperties), "BorderWidth");
    public static readonly BindableProperty BorderCornerRadiusProperty = Bp.Attached<float>(typeof(EntryProperties), "BorderCornerRadius");
}
