/*
 * Builds a shared data template that renders each item as a flat, transparent, square-cornered
 * card holding one centred icon glyph. The factory runs for each created item: it looks up the
 * icon font in the application resources and binds the text colour as a dynamic resource, so later
 * changes to the accent colour reach cards that already exist.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using UXDivers.Grial;

namespace Kapitaal
{
    public partial class App : Application
    {
        public static DataTemplate IconCardTemplate { get; } = new DataTemplate(() =>
        {
            var card = new CardView();
            card.SetValue(CardView.PaddingProperty, new Thickness(0));
            card.SetValue(CardView.HasShadowProperty, false);
            card.SetValue(UXDivers.Grial.Effects.ShadowIOSOffsetProperty, 10f);
            card.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
            card.SetValue(CardView.ShadowOpacityProperty, 0.2f);
            card.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0));
            card.SetValue(CardView.ShadowSizeProperty, 0f);

            var iconLabel = new Label
            {
                FontSize = 30,
                HorizontalOptions = LayoutOptions.Center,
                Text = "\uE96C",
                VerticalOptions = LayoutOptions.Center
            };

            // Current can be null when the application has not been built yet. In that case, or
            // when the key is missing or its value is not a string, the label keeps the default
            // font.
            var resources = Current?.Resources;
            if (resources != null && resources.TryGetValue("IconsFontFamily", out var iconsFontFamily))
            {
                iconLabel.FontFamily = iconsFontFamily as string;
            }

            iconLabel.SetDynamicResource(Label.TextColorProperty, "AccentColor");

            card.Children.Add(iconLabel);
            return card;
        });
    }
}
