/*
 * Builds, in code, a horizontal row holding a rounded icon and a label. Its text, icon glyph and
 * font size are bound to the templated parent. The constructor only loads the page's markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Kapitaal.Controls;
using Kapitaal.ViewModels.Dashboard;
using Microsoft.Maui.Layouts;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard;

public partial class MainDashBoardPage : ContentPageBase
{
    public MainDashBoardPage()
    {
        // Loads the page's XAML-declared elements, so it must run before anything uses them.
        InitializeComponent();
    }

    /// <summary>
    /// Returns a new, unshared view tree on each call. Its bindings resolve only when the row is
    /// hosted inside a control template whose parent exposes IconText, Text and FontSize.
    /// </summary>
    private static View LoadIconTextTemplate()
    {
        var layout = new HorizontalStackLayout();
        layout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(5));
        layout.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(20));
        layout.BackgroundColor = Colors.Transparent;

        var icon = new RoundedIcon();
        icon.BackgroundColor = Colors.Transparent;
        icon.SetValue(RoundedIcon.CornerRadiusProperty, new CornerRadius(20));
        icon.HeightRequest = 64;
        icon.HorizontalOptions = LayoutOptions.Center;
        // Dynamic resource, so the icon colour follows later changes to BasePageColor.
        icon.SetDynamicResource(RoundedIcon.IconColorProperty, "BasePageColor");
        icon.SetValue(RoundedIcon.IconFontSizeProperty, 24d);
        icon.SetBinding(RoundedIcon.IconTextProperty, new Binding("IconText", source: RelativeBindingSource.TemplatedParent));
        icon.VerticalOptions = LayoutOptions.Center;
        icon.WidthRequest = 72;
        layout.Children.Add(icon);

        var label = new Label();
        label.Margin = new Thickness(10, 0);
        label.SetBinding(Label.FontSizeProperty, new Binding("FontSize", source: RelativeBindingSource.TemplatedParent));
        label.HorizontalOptions = LayoutOptions.Center;
        label.SetBinding(Label.TextProperty, new Binding("Text", source: RelativeBindingSource.TemplatedParent));
        // Fixed white, unlike the icon colour, which tracks a resource.
        label.TextColor = Colors.White;
        label.VerticalOptions = LayoutOptions.Center;
        layout.Children.Add(label);

        return layout;
    }
}
