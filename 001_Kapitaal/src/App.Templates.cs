/*
 * Builds in code the view for an accent-coloured icon: a transparent, padding-free grid with
 * rounded corners that holds one centred label drawn from the application's icon font.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Kapitaal;

public partial class App : Application
{
    private sealed partial class AccentIconTemplate
    {
        internal object LoadDataTemplate()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0),
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            grid.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(25));

            // The font lookup needs an IconsFontFamily entry in the application resources.
            var label = new Label
            {
                FontFamily = (string)Application.Current.Resources["IconsFontFamily"],
                FontSize = 30,
                HorizontalOptions = LayoutOptions.Center,
                Text = "\uE96C",
                VerticalOptions = LayoutOptions.Center
            };
            // A dynamic resource, unlike a one-time read, lets the colour follow later changes to
            // AccentColor.
            label.SetDynamicResource(Label.TextColorProperty, "AccentColor");

            grid.Children.Add(label);
            return grid;
        }
    }
}
