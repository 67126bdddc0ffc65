/*
 * Builds the control tree for one bank card. The tree is a vertical stack holding a gradient card
 * and a background decoration below it. The card shows a logo, the bank name, the balance and an
 * account strip with a link button. Every shown value comes from a binding to properties of the
 * binding context (BACK_COLOR, LOGO_BANK, BANK_NAME, BLANCE, BACC_NAME, BankLinkActionCommand), so
 * the tree only shows data once a context is assigned.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class BankPage : ContentPageBase
{

    private sealed partial class BankCardTemplate
    {

        /// <summary>
        /// Creates new controls on every call and reads no instance state, so each returned tree is
        /// independent. It is returned as object, and its bindings resolve against whatever context
        /// it later receives.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // The root is transparent, so only the card and the decoration below it paint
            // anything.
            var stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Colors.Transparent
            };

            // The card has a fixed 290 by 160 size, so the logo, labels and account strip must fit
            // inside it.
            var outerCard = new CardView
            {
                HeightRequest = 160.0,
                WidthRequest = 290.0
            };
            // The plain background colour comes from the item's BACK_COLOR, while the gradient
            // below is applied separately through a Grial attached property.
            outerCard.SetBinding(CardView.BackgroundColorProperty, "BACK_COLOR");

            // The gradient runs at 100 degrees with two stops. The first stop is at 0.3 with
            // opacity 0.7, and the second is at 0.8 with opacity 0.5. They are added in ascending
            // position order.
            var linearGradient = new LinearGradient();
            linearGradient.SetValue(LinearGradient.AngleProperty, 100.0);

            var gradientColor = new GradientColor();
            gradientColor.SetValue(GradientColor.OpacityProperty, 0.7);
            gradientColor.SetValue(GradientColor.PositionProperty, new double?(0.3));
            gradientColor.SetValue(GradientColor.ColorProperty, Color.FromRgb(0xED, 0xF5, 0xF7));
            linearGradient.Colors.Add(gradientColor);

            var gradientColor2 = new GradientColor();
            gradientColor2.SetValue(GradientColor.OpacityProperty, 0.5);
            gradientColor2.SetValue(GradientColor.PositionProperty, new double?(0.8));
            gradientColor2.SetValue(GradientColor.ColorProperty, Color.FromRgb(0xAA, 0xB6, 0xB4));
            linearGradient.Colors.Add(gradientColor2);

            outerCard.SetValue(UXDivers.Grial.Effects.BackgroundGradientProperty, linearGradient);

            // The logo sits in the top-right corner with a 20-unit margin. Aspect.Fill stretches
            // it to exactly 90 by 90, so a logo that is not square is distorted.
            var image = new Image
            {
                Aspect = Aspect.Fill,
                HeightRequest = 90.0,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(20.0),
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 90.0
            };
            image.SetBinding(Image.SourceProperty, "LOGO_BANK");
            outerCard.Children.Add(image);

            // This stack is anchored to the bottom of the card and stacks the name, the balance
            // and the account strip in the order they are added.
            var verticalStackLayout = new VerticalStackLayout
            {
                VerticalOptions = LayoutOptions.End
            };

            var bankNameLabel = new Label
            {
                Padding = new Thickness(4.0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.FromRgb(0x3A, 0x35, 0x38),
                Margin = new Thickness(9.0, 0.0, 0.0, 0.0),
                VerticalOptions = LayoutOptions.Center
            };
            bankNameLabel.SetBinding(Label.TextProperty, "BANK_NAME");
            // The font size is set after the initializer from the platform's Medium named size,
            // which matches the balance label.
            bankNameLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            verticalStackLayout.Children.Add(bankNameLabel);

            var balanceLabel = new Label
            {
                Padding = new Thickness(4.0),
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.FromRgb(0x3A, 0x35, 0x38),
                Margin = new Thickness(9.0, 0.0, 0.0, 0.0),
                VerticalOptions = LayoutOptions.Center
            };
            balanceLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            // The balance is in euros with two decimals, whatever culture the date helpers set:
            // 1234.5 shows as "€ 1,234.50".
            balanceLabel.SetBinding(Label.TextProperty, new Binding("BLANCE", stringFormat: "€ {0:N2}"));
            verticalStackLayout.Children.Add(balanceLabel);

            var accountCard = new CardView();
            accountCard.SetDynamicResource(CardView.BackgroundColorProperty, "TranslucidButtonColor");
            // The strip has three columns: a fixed 30, an auto column and a star column. The
            // account name spans the first two columns, and the button fills the star column.
            accountCard.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(30.0)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star));
            // A zero corner radius keeps the strip square inside the rounded outer card.
            accountCard.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0.0));

            var accountNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(12.0, 0.0, 0.0, 0.0),
                TextColor = Colors.Black,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(accountNameLabel, 0);
            Grid.SetColumnSpan(accountNameLabel, 2);
            accountNameLabel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            accountNameLabel.SetBinding(Label.TextProperty, "BACC_NAME");
            accountCard.Children.Add(accountNameLabel);

            // The text is a single icon glyph that renders through the IconsFontFamily resource.
            // The end alignment pins the 80-wide button to the strip's right edge.
            var linkButton = new Button
            {
                BackgroundColor = Colors.Transparent,
                FontSize = 20.0,
                HeightRequest = 30.0,
                HorizontalOptions = LayoutOptions.End,
                Text = "\ue9e5",
                WidthRequest = 80.0
            };
            Grid.SetColumn(linkButton, 2);
            // The command is looked up on the same binding context as the labels, so each card
            // triggers its own item's command.
            linkButton.SetBinding(Button.CommandProperty, "BankLinkActionCommand");
            linkButton.SetDynamicResource(Button.FontFamilyProperty, "IconsFontFamily");
            linkButton.SetDynamicResource(Button.TextColorProperty, "MainBlue");
            accountCard.Children.Add(linkButton);

            verticalStackLayout.Children.Add(accountCard);
            outerCard.Children.Add(verticalStackLayout);
            stackLayout.Children.Add(outerCard);

            // The decoration is added after the card, so it is placed below the card in the root
            // stack. All four of its corners are rounded to 30.
            var backgroundDecoration = new BackgroundDecoration();
            backgroundDecoration.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(30.0, 30.0, 30.0, 30.0));
            stackLayout.Children.Add(backgroundDecoration);

            return stackLayout;
        }
    }
}
