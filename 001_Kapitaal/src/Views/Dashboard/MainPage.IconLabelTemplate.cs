/*
 * Builds a control template's visual tree in code: a transparent horizontal row with a rounded
 * icon followed by a white label. The icon glyph, label text and label font size are bound to the
 * templated parent, so the row only shows content once applied to a control that exposes IconText,
 * Text and FontSize.
 */
#pragma warning disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;
using Kapitaal.Controls;

namespace Kapitaal.Views.Dashboard;

public partial class MainPage : ContentPageBase
{
	/// <summary>
	/// Each call creates new icon, label and layout instances.
	/// </summary>
	private static object LoadIconLabelTemplate()
	{
		RoundedIcon icon = new RoundedIcon();
		global::Microsoft.Maui.Controls.Label label = new global::Microsoft.Maui.Controls.Label();
		HorizontalStackLayout horizontalStackLayout = new HorizontalStackLayout();
		horizontalStackLayout.SetValue(Layout.PaddingProperty, new Thickness(5.0));
		horizontalStackLayout.SetValue(Effects.CornerRadiusProperty, new CornerRadius(20.0));
		horizontalStackLayout.SetValue(VisualElement.BackgroundColorProperty, Colors.Transparent);
		icon.SetValue(VisualElement.BackgroundColorProperty, Colors.Transparent);
		icon.SetValue(RoundedIcon.CornerRadiusProperty, new CornerRadius(20.0));
		icon.SetValue(VisualElement.HeightRequestProperty, 64.0);
		icon.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
		// A dynamic resource, so the icon colour follows the BasePageColor entry if resources
		// change.
		icon.SetDynamicResource(RoundedIcon.IconColorProperty, "BasePageColor");
		icon.SetValue(RoundedIcon.IconFontSizeProperty, 24.0);
		// TemplatedParent resolves to the control using the template; without one, this binding
		// has no source.
		icon.SetBinding(RoundedIcon.IconTextProperty, new Binding("IconText", source: RelativeBindingSource.TemplatedParent));
		icon.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
		icon.SetValue(VisualElement.WidthRequestProperty, 72.0);
		// Adding the icon before the label places it on the left.
		horizontalStackLayout.Children.Add(icon);
		// Thickness(10, 0) means 10 left and right, 0 top and bottom.
		label.SetValue(View.MarginProperty, new Thickness(10.0, 0.0));
		label.SetBinding(global::Microsoft.Maui.Controls.Label.FontSizeProperty, new Binding("FontSize", source: RelativeBindingSource.TemplatedParent));
		label.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
		label.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new Binding("Text", source: RelativeBindingSource.TemplatedParent));
		label.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, Colors.White);
		label.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
		horizontalStackLayout.Children.Add(label);
		return horizontalStackLayout;
	}
}
