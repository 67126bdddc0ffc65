/*
 * Builds a 50-by-50 grid in the accent color, rounded into a circle, that holds one centered glyph
 * label in the app's icon font. Both colors are bound as dynamic resources, so they follow
 * resource changes at runtime.
 */
namespace Kapitaal
{
    public partial class App : Application
    {
        /// <summary>
        /// Builds the content of the round accent icon template.
        /// </summary>
        private object LoadAccentIconTemplate()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0d),
                HeightRequest = 50d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 50d,
            };
            // A radius of 25 is half the 50 width and height, which turns the square into a
            // circle.
            grid.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(25d));
            grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "AccentColor");

            var label = new Label
            {
                FontFamily = (string)Resources["IconsFontFamily"],
                FontSize = 30d,
                HorizontalOptions = LayoutOptions.Center,
                Text = "\uE947",
                VerticalOptions = LayoutOptions.Center,
            };
            label.SetDynamicResource(Label.TextColorProperty, "OverDarkTextColor");

            grid.Children.Add(label);

            return grid;
        }
    }
}
