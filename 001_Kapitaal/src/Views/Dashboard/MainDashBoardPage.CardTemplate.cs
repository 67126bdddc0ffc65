/*
 * Builds in code the template for one dashboard card: a rounded frame whose colour, caption, year
 * and amount bind to the card item's own data. A decorative background element is layered over it.
 * The loading state comes from the page's view model rather than the item, through
 * CreatePageBinding. So the amount and a spinner share one cell, each shown by its own page flag.
 */
using Kapitaal.ViewModels.Dashboard;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard;

public partial class MainDashBoardPage : ContentPageBase
{
    private static Grid CreateCardTemplate()
    {
        var root = new Grid
        {
            BackgroundColor = Colors.Transparent
        };

        var card = new Frame
        {
            Margin = new Thickness(10, 0),
            CornerRadius = 15f,
            HasShadow = false,
            Padding = new Thickness(10, 0),
            HeightRequest = 140
        };
        // Background and border bind to the same "Color" path, so the border matches the fill.
        card.SetBinding(VisualElement.BackgroundColorProperty, "Color");
        card.SetBinding(Microsoft.Maui.Controls.Frame.BorderColorProperty, "Color");

        // The two star rows split the height equally between the caption row and the amount row.
        var content = new Grid
        {
            BackgroundColor = Colors.Transparent,
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)),
            Padding = new Thickness(5)
        };

        var captionLabel = new Label
        {
            FontSize = 15,
            Margin = new Thickness(10, 15, 0, 0),
            TextColor = Colors.White
        };
        Grid.SetRow(captionLabel, 0);
        Grid.SetColumn(captionLabel, 0);
        captionLabel.SetBinding(Label.TextProperty, "Lable");
        content.Children.Add(captionLabel);

        var yearLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 17,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Margin = new Thickness(0, 15, 10, 0),
            TextColor = Colors.White
        };
        Grid.SetRow(yearLabel, 0);
        Grid.SetColumn(yearLabel, 1);
        yearLabel.SetBinding(Label.TextProperty, "Year");
        // The year is also supplied through a span bound to "Year" inside a FormattedString.
        var yearSpan = new Span();
        yearSpan.SetBinding(Span.TextProperty, "Year");
        var yearText = new FormattedString();
        yearText.Spans.Add(yearSpan);
        yearLabel.FormattedText = yearText;
        content.Children.Add(yearLabel);

        var amountLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 22,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Margin = new Thickness(0, 15, 10, 0),
            TextColor = Colors.White
        };
        Grid.SetRow(amountLabel, 1);
        Grid.SetColumn(amountLabel, 1);
        amountLabel.SetBinding(Label.TextProperty, "Amount");
        // Visibility depends on the page's IsDataLoaded flag, not on the card item.
        amountLabel.SetBinding(VisualElement.IsVisibleProperty, CreatePageBinding("IsDataLoaded"));
        content.Children.Add(amountLabel);

        var busyIndicator = new ActivityIndicator
        {
            BackgroundColor = Colors.Transparent,
            MaximumHeightRequest = 20,
            MaximumWidthRequest = 20,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        // This is the same cell as the amount label, so the spinner appears in place of the amount
        // while IsDataBusy is true.
        Grid.SetRow(busyIndicator, 1);
        Grid.SetColumn(busyIndicator, 1);
        busyIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "MainGold");
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, CreatePageBinding("IsDataBusy"));
        busyIndicator.SetBinding(VisualElement.IsVisibleProperty, CreatePageBinding("IsDataBusy"));
        content.Children.Add(busyIndicator);

        card.Content = content;
        root.Children.Add(card);

        // The decoration is added after the card, so it sits above the card in the root grid's
        // single cell.
        var decoration = new BackgroundDecoration();
        decoration.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(30, 30, 30, 30));
        root.Children.Add(decoration);

        return root;
    }

    /// <summary>
    /// Resolves against the nearest ancestor whose BindingContext is a MainDashBoardPageViewModel.
    /// This lets elements whose own context is a card item read page-level flags.
    /// </summary>
    private static Binding CreatePageBinding(string path)
    {
        return new Binding(path, source: new RelativeBindingSource(
            RelativeBindingSourceMode.FindAncestorBindingContext,
            typeof(MainDashBoardPageViewModel)));
    }
}
