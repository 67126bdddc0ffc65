/*
 * Builds a data template that creates a new 50x50 round, shadowed card for each item, holding one
 * icon-font glyph colored by the accent resource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;

namespace Kapitaal
{
    public partial class App : Application
    {
        DataTemplate CreateIconCardTemplate()
        {
            // The factory runs each time the template is instantiated, so every item gets its own
            // card and label rather than shared views.
            return new DataTemplate(() =>
            {
                var card = new CardView
                {
                    HeightRequest = 50,
                    WidthRequest = 50
                };
                card.SetValue(CardView.PaddingProperty, new Thickness(0));
                card.SetValue(UXDivers.Grial.Effects.ShadowIOSOffsetProperty, 10f);
                card.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
                // A radius of 25 is half the 50-unit width and height, which makes the card a
                // circle.
                card.SetValue(CardView.CornerRadiusProperty, new Microsoft.Maui.CornerRadius(25));
                card.SetValue(CardView.ShadowOpacityProperty, 0.2f);
                card.SetValue(CardView.ShadowSizeProperty, 15f);

                var icon = new Label();
                // The font is read from Resources once when the view is created, so later changes
                // to it are not picked up, unlike the text color below, which follows changes to
                // AccentColor.
                icon.SetValue(Label.FontFamilyProperty, Resources["IconsFontFamily"]);
                icon.FontSize = 50;
                icon.HorizontalOptions = LayoutOptions.Center;
                icon.Text = "\uE9CF";
                icon.SetDynamicResource(Label.TextColorProperty, "AccentColor");
                icon.VerticalOptions = LayoutOptions.Center;

                card.Children.Add(icon);
                return card;
            });
        }
    }
}
