/*
 * Builds an icon tile from the named XAML elements root, background and indicator, with a corner
 * badge as the status indicator. Bindable properties feed change callbacks that restyle those
 * elements through Grial's corner-radius effect, layout options, margins and dynamic font
 * resources. Circular shapes are derived from measured size, so OnSizeAllocated repeats the radius
 * updates after each layout. The badge position is applied once in the constructor, and again
 * whenever its position or shift changes.
 */
using CommunityToolkit.Maui;
using System.Diagnostics.CodeAnalysis;
using UXDivers.Grial;

namespace Kapitaal;

public partial class RoundedIcon : ContentView
{
    /// <summary>
    /// Changing this radius reruns UpdateCornerRadius, but the value only takes effect while
    /// IsCircular is false. A circular tile ignores it and derives its radius from its size.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(RoundedIcon), new CornerRadius(), propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateCornerRadius());
    /// <summary>
    /// When true, the root radius is half the smaller side and is recomputed on every size
    /// allocation. When false, CornerRadius is used as given.
    /// </summary>
    public static readonly BindableProperty IsCircularProperty = BindableProperty.Create(nameof(IsCircular), typeof(bool), typeof(RoundedIcon), false, propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateCornerRadius());

    /// <summary>
    /// The icon properties from here to IconVerticalOptions have no change callback in this class.
    /// Only the background shape properties below trigger code here.
    /// </summary>
    public static readonly BindableProperty IconFontSizeProperty = BindableProperty.Create(nameof(IconFontSize), typeof(double), typeof(RoundedIcon), 11d);
    public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(RoundedIcon));
    public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(RoundedIcon));
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(RoundedIcon), Colors.Black);
    public static readonly BindableProperty IconBackgroundOpacityProperty = BindableProperty.Create(nameof(IconBackgroundOpacity), typeof(double), typeof(RoundedIcon), 1d);
    /// <summary>
    /// Works like IsCircular, but for the inner background element, using that element's own width
    /// and height rather than the whole view's.
    /// </summary>
    public static readonly BindableProperty IsIconBackgroundCircularProperty = BindableProperty.Create(nameof(IsIconBackgroundCircular), typeof(bool), typeof(RoundedIcon), propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateIconCornerRadius());
    public static readonly BindableProperty IsIconBackgroundVisibleProperty = BindableProperty.Create(nameof(IsIconBackgroundVisible), typeof(bool), typeof(RoundedIcon), true);
    public static readonly BindableProperty IconBackgroundColorProperty = BindableProperty.Create(nameof(IconBackgroundColor), typeof(Color), typeof(RoundedIcon));
    public static readonly BindableProperty IconPaddingProperty = BindableProperty.Create(nameof(IconPadding), typeof(Thickness), typeof(RoundedIcon));
    /// <summary>
    /// Used only while IsIconBackgroundCircular is false; otherwise the derived half-size radius
    /// replaces it.
    /// </summary>
    public static readonly BindableProperty IconBackgroundCornerRadiusProperty = BindableProperty.Create(nameof(IconBackgroundCornerRadius), typeof(CornerRadius), typeof(RoundedIcon), propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateIconCornerRadius());
    public static readonly BindableProperty IconHorizontalOptionsProperty = BindableProperty.Create(nameof(IconHorizontalOptions), typeof(LayoutOptions), typeof(RoundedIcon), LayoutOptions.Fill);
    public static readonly BindableProperty IconVerticalOptionsProperty = BindableProperty.Create(nameof(IconVerticalOptions), typeof(LayoutOptions), typeof(RoundedIcon), LayoutOptions.Fill);

    /// <summary>
    /// Defaults to TopRight. MAUI does not run propertyChanged for a default value, which is why
    /// the constructor calls UpdateStatusIndicatorPosition itself.
    /// </summary>
    public static readonly BindableProperty StatusIndicatorPositionProperty = BindableProperty.Create(nameof(StatusIndicatorPosition), typeof(StatusIndicatorPosition), typeof(RoundedIcon), StatusIndicatorPosition.TopRight, propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateStatusIndicatorPosition());
    public static readonly BindableProperty StatusIndicatorShiftProperty = BindableProperty.Create(nameof(StatusIndicatorShift), typeof(double), typeof(RoundedIcon), (double?)null, propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateStatusIndicatorPosition());
    /// <summary>
    /// The badge properties from here on default to Badge's own registered defaults, so an unset
    /// value looks the same as an untouched Badge.
    /// </summary>
    public static readonly BindableProperty StatusIndicatorAutoHideProperty = BindableProperty.Create(nameof(StatusIndicatorAutoHide), typeof(bool), typeof(RoundedIcon), Badge.AutoHideProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorSizeProperty = BindableProperty.Create(nameof(StatusIndicatorSize), typeof(double), typeof(RoundedIcon), Badge.SizeProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorBorderSizeProperty = BindableProperty.Create(nameof(StatusIndicatorBorderSize), typeof(double), typeof(RoundedIcon), Badge.BorderSizeProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorColorProperty = BindableProperty.Create(nameof(StatusIndicatorColor), typeof(Color), typeof(RoundedIcon), Badge.BackgroundColorProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorBorderColorProperty = BindableProperty.Create(nameof(StatusIndicatorBorderColor), typeof(Color), typeof(RoundedIcon), Badge.BorderColorProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorTextProperty = BindableProperty.Create(nameof(StatusIndicatorText), typeof(string), typeof(RoundedIcon), Badge.TextProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorTextColorProperty = BindableProperty.Create(nameof(StatusIndicatorTextColor), typeof(Color), typeof(RoundedIcon), Badge.TextColorProperty.DefaultValue);
    public static readonly BindableProperty StatusIndicatorFontSizeProperty = BindableProperty.Create(nameof(StatusIndicatorFontSize), typeof(double), typeof(RoundedIcon), Badge.FontSizeProperty.DefaultValue);
    /// <summary>
    /// Switches the badge between the icon font and the app font. It writes the same font-family
    /// resource as StatusIndicatorIconAttribute, so whichever of the two changed last decides the
    /// font.
    /// </summary>
    public static readonly BindableProperty IsStatusIndicatorIconProperty = BindableProperty.Create(nameof(IsStatusIndicatorIcon), typeof(bool), typeof(RoundedIcon), propertyChanged: (b, o, n) => ((RoundedIcon)b).UpdateBadgeType());
    /// <summary>
    /// Picks between two icon font resources for the badge. It also overrides any font chosen by
    /// IsStatusIndicatorIcon.
    /// </summary>
    public static readonly BindableProperty StatusIndicatorIconAttributeProperty = BindableProperty.Create(nameof(StatusIndicatorIconAttribute), typeof(IconAttribute), typeof(RoundedIcon), propertyChanged: (b, o, n) => ((RoundedIcon)b).IconAttributeChanged());

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public bool IsCircular
    {
        get => (bool)GetValue(IsCircularProperty);
        set => SetValue(IsCircularProperty, value);
    }

    public double IconFontSize
    {
        get => (double)GetValue(IconFontSizeProperty);
        set => SetValue(IconFontSizeProperty, value);
    }

    public string IconFontFamily
    {
        get => (string)GetValue(IconFontFamilyProperty);
        set => SetValue(IconFontFamilyProperty, value);
    }

    public string IconText
    {
        get => (string)GetValue(IconTextProperty);
        set => SetValue(IconTextProperty, value);
    }

    public Color IconColor
    {
        get => (Color)GetValue(IconColorProperty);
        set => SetValue(IconColorProperty, value);
    }

    public double IconBackgroundOpacity
    {
        get => (double)GetValue(IconBackgroundOpacityProperty);
        set => SetValue(IconBackgroundOpacityProperty, value);
    }

    public bool IsIconBackgroundCircular
    {
        get => (bool)GetValue(IsIconBackgroundCircularProperty);
        set => SetValue(IsIconBackgroundCircularProperty, value);
    }

    public bool IsIconBackgroundVisible
    {
        get => (bool)GetValue(IsIconBackgroundVisibleProperty);
        set => SetValue(IsIconBackgroundVisibleProperty, value);
    }

    public Color IconBackgroundColor
    {
        get => (Color)GetValue(IconBackgroundColorProperty);
        set => SetValue(IconBackgroundColorProperty, value);
    }

    public Thickness IconPadding
    {
        get => (Thickness)GetValue(IconPaddingProperty);
        set => SetValue(IconPaddingProperty, value);
    }

    public CornerRadius IconBackgroundCornerRadius
    {
        get => (CornerRadius)GetValue(IconBackgroundCornerRadiusProperty);
        set => SetValue(IconBackgroundCornerRadiusProperty, value);
    }

    public LayoutOptions IconHorizontalOptions
    {
        get => (LayoutOptions)GetValue(IconHorizontalOptionsProperty);
        set => SetValue(IconHorizontalOptionsProperty, value);
    }

    public LayoutOptions IconVerticalOptions
    {
        get => (LayoutOptions)GetValue(IconVerticalOptionsProperty);
        set => SetValue(IconVerticalOptionsProperty, value);
    }

    public StatusIndicatorPosition StatusIndicatorPosition
    {
        get => (StatusIndicatorPosition)GetValue(StatusIndicatorPositionProperty);
        set => SetValue(StatusIndicatorPositionProperty, value);
    }

    /// <summary>
    /// How far the badge sits past the two edges of its corner. For example, 6 moves it 6 units
    /// outward on both axes, and a negative value pulls it inward by the same amount.
    /// </summary>
    public double StatusIndicatorShift
    {
        get => (double)GetValue(StatusIndicatorShiftProperty);
        set => SetValue(StatusIndicatorShiftProperty, value);
    }

    public bool StatusIndicatorAutoHide
    {
        get => (bool)GetValue(StatusIndicatorAutoHideProperty);
        set => SetValue(StatusIndicatorAutoHideProperty, value);
    }

    public double StatusIndicatorSize
    {
        get => (double)GetValue(StatusIndicatorSizeProperty);
        set => SetValue(StatusIndicatorSizeProperty, value);
    }

    public double StatusIndicatorBorderSize
    {
        get => (double)GetValue(StatusIndicatorBorderSizeProperty);
        set => SetValue(StatusIndicatorBorderSizeProperty, value);
    }

    public Color StatusIndicatorColor
    {
        get => (Color)GetValue(StatusIndicatorColorProperty);
        set => SetValue(StatusIndicatorColorProperty, value);
    }

    public Color StatusIndicatorBorderColor
    {
        get => (Color)GetValue(StatusIndicatorBorderColorProperty);
        set => SetValue(StatusIndicatorBorderColorProperty, value);
    }

    public string StatusIndicatorText
    {
        get => (string)GetValue(StatusIndicatorTextProperty);
        set => SetValue(StatusIndicatorTextProperty, value);
    }

    public Color StatusIndicatorTextColor
    {
        get => (Color)GetValue(StatusIndicatorTextColorProperty);
        set => SetValue(StatusIndicatorTextColorProperty, value);
    }

    public double StatusIndicatorFontSize
    {
        get => (double)GetValue(StatusIndicatorFontSizeProperty);
        set => SetValue(StatusIndicatorFontSizeProperty, value);
    }

    public bool IsStatusIndicatorIcon
    {
        get => (bool)GetValue(IsStatusIndicatorIconProperty);
        set => SetValue(IsStatusIndicatorIconProperty, value);
    }

    public IconAttribute StatusIndicatorIconAttribute
    {
        get => (IconAttribute)GetValue(StatusIndicatorIconAttributeProperty);
        set => SetValue(StatusIndicatorIconAttributeProperty, value);
    }

    /// <summary>
    /// InitializeComponent must run first, because it creates root, background and indicator, which
    /// every update method reads.
    /// </summary>
    public RoundedIcon()
    {
        InitializeComponent();
        // Applies the default TopRight placement and shift, which no change callback has applied
        // yet.
        UpdateStatusIndicatorPosition();
    }

    /// <summary>
    /// Circular radii depend on the current width and height, so they go stale whenever the view is
    /// resized. They are recalculated here after the base handler runs.
    /// </summary>
    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // Only the circular modes need this; fixed radii do not depend on size, and their
        // callbacks already applied them.
        if (IsIconBackgroundCircular)
            UpdateIconCornerRadius();
        if (IsCircular)
            UpdateCornerRadius();
    }

    /// <summary>
    /// Runs from both background-shape property callbacks and from OnSizeAllocated.
    /// </summary>
    private void UpdateIconCornerRadius()
    {
        // Half the smaller side yields a circle on a square and a pill on a rectangle. For
        // example, a 40 by 30 background gets a radius of 15. Before layout the element has no
        // real size yet, so the value set then is replaced on the next size allocation.
        if (IsIconBackgroundCircular)
            UXDivers.Grial.Effects.SetCornerRadius(background, Math.Min(background.Width, background.Height) / 2);
        else
            UXDivers.Grial.Effects.SetCornerRadius(background, IconBackgroundCornerRadius);
    }

    /// <summary>
    /// Same rule as UpdateIconCornerRadius, applied to root using the whole view's Width and
    /// Height.
    /// </summary>
    private void UpdateCornerRadius()
    {
        // For example, a 48 by 48 view gets a radius of 24, making a full circle.
        if (IsCircular)
            UXDivers.Grial.Effects.SetCornerRadius(root, Math.Min(Width, Height) / 2);
        else
            UXDivers.Grial.Effects.SetCornerRadius(root, CornerRadius);
    }

    /// <summary>
    /// Places the badge in one corner by aligning it to that corner and giving it negative margins
    /// on the two touching sides.
    /// </summary>
    private void UpdateStatusIndicatorPosition()
    {
        // Property callbacks can fire before InitializeComponent has created indicator. In that
        // case there is nothing to position yet, and the constructor's own call covers it
        // afterwards.
        if (indicator is null)
            return;

        // The margin starts at zero on all four sides, so only the two sides of the chosen corner
        // change. A position outside the four cases leaves a zero margin and the alignment
        // unchanged.
        Thickness margin = new();
        switch (StatusIndicatorPosition)
        {
            case StatusIndicatorPosition.TopLeft:
                indicator.HorizontalOptions = LayoutOptions.Start;
                indicator.VerticalOptions = LayoutOptions.Start;
                // Subtracting the shift makes the margin negative, pushing the badge out past the
                // edge. For example, a shift of 4 gives Top and Left margins of -4, so the badge
                // overhangs the top-left corner by 4 units on each axis.
                margin.Top -= StatusIndicatorShift;
                margin.Left -= StatusIndicatorShift;
                break;
            case StatusIndicatorPosition.TopRight:
                indicator.HorizontalOptions = LayoutOptions.End;
                indicator.VerticalOptions = LayoutOptions.Start;
                margin.Top -= StatusIndicatorShift;
                margin.Right -= StatusIndicatorShift;
                break;
            case StatusIndicatorPosition.BottomLeft:
                indicator.HorizontalOptions = LayoutOptions.Start;
                indicator.VerticalOptions = LayoutOptions.End;
                margin.Bottom -= StatusIndicatorShift;
                margin.Left -= StatusIndicatorShift;
                break;
            case StatusIndicatorPosition.BottomRight:
                indicator.HorizontalOptions = LayoutOptions.End;
                indicator.VerticalOptions = LayoutOptions.End;
                margin.Bottom -= StatusIndicatorShift;
                margin.Right -= StatusIndicatorShift;
                break;
        }

        // The whole Thickness is assigned at once, replacing the offsets left by any previous
        // position.
        indicator.Margin = margin;
    }

    /// <summary>
    /// Chooses the badge font through dynamic resources, so a later change to the resource values
    /// also restyles the badge. The IconsFontFamily key is for icon glyphs and the AppFontFamily
    /// key is for plain text.
    /// </summary>
    private void UpdateBadgeType()
    {
        if (IsStatusIndicatorIcon)
            indicator.SetDynamicResource(Badge.FontFamilyProperty, "IconsFontFamily");
        else
            indicator.SetDynamicResource(Badge.FontFamilyProperty, "AppFontFamily");
    }

    /// <summary>
    /// Sets the same Badge font-family property as UpdateBadgeType. Calling either method replaces
    /// the other's choice.
    /// </summary>
    void IconAttributeChanged()
    {
        // Filled maps to IconsFontFamily; every other attribute value maps to GrialIconsFill.
        if (StatusIndicatorIconAttribute == IconAttribute.Filled)
            indicator.SetDynamicResource(Badge.FontFamilyProperty, "IconsFontFamily");
        else
            indicator.SetDynamicResource(Badge.FontFamilyProperty, "GrialIconsFill");
    }
}
