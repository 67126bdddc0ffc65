/*
 * Builds, in code, the view for one invoice row: a rounded card holding a lazy expander whose
 * header shows the relation name, amount, invoice number, a status badge and a rotating chevron
 * icon, followed by a thin coloured spacer. Every value shown comes from bindings on the row's
 * binding context (Relation.RelationName, TotalIncTax, InvoiceNumber, Status, IsExpanded), so the
 * tree is built once and the data fills it. Status drives data triggers that label and colour the
 * badge, and IsExpanded drives both the expander and the chevron's rotation. Theme values come
 * from dynamic resources or from FindStaticResource.
 */
namespace Kapitaal.Views.Dashboard.MenuPages;
using CommunityToolkit.Maui.Views;
using Kapitaal.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;
using UXDivers.Grial.Animations;

public partial class InvoicePage : ContentPageBase
{
    /// <summary>
    /// Returns the root layout as object; the bindings inside resolve against whatever binding
    /// context that root receives, so the method itself needs no invoice data.
    /// </summary>
    private object LoadInvoiceTemplate()
    {
        var mainStackLayout = new VerticalStackLayout
        {
            Margin = new Thickness(0, 3),
            Padding = new Thickness(0)
        };
        // Each call gets its own name scope, so registering the same names ("card2", "expander",
        // "icon") for every row does not collide between rows.
        INameScope nameScope = new NameScope();
        NameScope.SetNameScope(mainStackLayout, nameScope);

        var cardGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var card = new CardView
        {
            StyleId = "card2",
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        nameScope.RegisterName("card2", card);
        card.SetValue(CardView.CornerRadiusProperty, new CornerRadius(20));
        card.SetValue(CardView.HasShadowProperty, false);
        card.SetDynamicResource(CardView.BackgroundColorProperty, "BackgroundSecondaryColor");
        // If the style key is found in neither resource dictionary, FindStaticResource returns
        // null and the card gets a null style.
        card.SetValue(VisualElement.StyleProperty, FindStaticResource("ResponsiveLandscapeMarginStyle"));

        var expander = new LazyExpander
        {
            StyleId = "expander"
        };
        nameScope.RegisterName("expander", expander);
        expander.ExpandedChanged += expander_ExpandedChanged;
        expander.Padding = new Thickness(0);
        // The expander's open state follows the item's IsExpanded property, which the icon
        // triggers below also watch, so the chevron and the expander react to the same value.
        expander.SetBinding(Expander.IsExpandedProperty, new Binding("IsExpanded"));
        expander.Background = Brush.Transparent;

        // Header layout: the text block fills the star column across both rows, the status badge
        // sits in column 2, row 0, and the chevron sits in column 2, row 1.
        var headerGrid = new Grid
        {
            Padding = new Thickness(10, 15),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var grid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto))
        };
        Grid.SetColumn(grid, 0);
        Grid.SetRow(grid, 0);
        // Spanning both header rows lets the text block stay beside the badge and the icon without
        // being pushed into one row.
        Grid.SetRowSpan(grid, 2);

        var relationName = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 0, 0, 7),
            FontSize = 14,
            TextColor = Colors.Black
        };
        Grid.SetRow(relationName, 0);
        Grid.SetColumn(relationName, 0);
        Grid.SetColumnSpan(relationName, 2);
        relationName.SetBinding(Label.TextProperty, new Binding("Relation.RelationName"));
        grid.Children.Add(relationName);

        var grid2 = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            HorizontalOptions = LayoutOptions.StartAndExpand
        };
        Grid.SetRow(grid2, 1);
        Grid.SetColumn(grid2, 0);
        Grid.SetColumnSpan(grid2, 2);

        var amountLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            Text = "Amount:",
            FontSize = 12,
            TextColor = Colors.Gray
        };
        Grid.SetRow(amountLabel, 0);
        Grid.SetColumn(amountLabel, 0);
        grid2.Children.Add(amountLabel);

        var amount = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            Padding = new Thickness(3, 0, 0, 0),
            Margin = new Thickness(-15, 0, 0, 0),
            FontSize = 12,
            TextColor = Colors.Black
        };
        Grid.SetRow(amount, 0);
        Grid.SetColumn(amount, 1);
        // The "0" custom format rounds to a whole number with no separators, so a TotalIncTax of
        // 1234.56 shows as "€ 1235".
        amount.SetBinding(Label.TextProperty, new Binding("TotalIncTax", stringFormat: "€ {0:0}"));
        grid2.Children.Add(amount);

        var invoiceNumberLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            Text = "Invoice Nr:",
            FontSize = 12,
            TextColor = Colors.Gray
        };
        Grid.SetRow(invoiceNumberLabel, 1);
        Grid.SetColumn(invoiceNumberLabel, 0);
        grid2.Children.Add(invoiceNumberLabel);

        var invoiceNumber = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            FontSize = 12,
            TextColor = Colors.Black
        };
        Grid.SetRow(invoiceNumber, 1);
        Grid.SetColumn(invoiceNumber, 1);
        invoiceNumber.SetBinding(Label.TextProperty, new Binding("InvoiceNumber"));
        grid2.Children.Add(invoiceNumber);

        grid.Children.Add(grid2);
        headerGrid.Children.Add(grid);

        var frame = new Frame
        {
            Margin = new Thickness(0),
            Padding = new Thickness(7, 0),
            BorderColor = Colors.Black,
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start,
            WidthRequest = 90,
            HasShadow = false,
            CornerRadius = 10
        };
        Grid.SetColumn(frame, 2);
        Grid.SetRow(frame, 0);
        // The badge background is themed, and its black border is the fallback that stays when
        // neither status trigger matches.
        frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "NavigationBarTextColor");

        // When Status matches "2", the border takes the OkColor resource; when it matches "1", the
        // trigger below uses OrangeWait instead. Setting the value as a DynamicResource keeps the
        // colour following theme changes.
        var paidFrameTrigger = new DataTrigger(typeof(Frame))
        {
            Binding = new Binding("Status"),
            Value = "2"
        };
        paidFrameTrigger.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = new DynamicResource("OkColor") });
        frame.Triggers.Add(paidFrameTrigger);

        var openFrameTrigger = new DataTrigger(typeof(Frame))
        {
            Binding = new Binding("Status"),
            Value = "1"
        };
        openFrameTrigger.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = new DynamicResource("OrangeWait") });
        frame.Triggers.Add(openFrameTrigger);

        var statusLayout = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        // The label has no text of its own: only the two status triggers set text and colour, so
        // for any Status other than "1" or "2" the badge shows empty.
        var status = new Label
        {
            TextColor = Colors.Black,
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Center,
            FontSize = 13,
            VerticalOptions = LayoutOptions.Center
        };

        var paidStatusTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("Status"),
            Value = "2"
        };
        // With Status "2" the badge reads "Betaald" in OkColor.
        paidStatusTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Betaald" });
        paidStatusTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("OkColor") });
        status.Triggers.Add(paidStatusTrigger);

        var openStatusTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("Status"),
            Value = "1"
        };
        // With Status "1" the badge reads "Openstaand" in OrangeWait.
        openStatusTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Openstaand" });
        openStatusTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("OrangeWait") });
        status.Triggers.Add(openStatusTrigger);

        statusLayout.Children.Add(status);
        frame.Content = statusLayout;
        headerGrid.Children.Add(frame);

        var icon = new Image
        {
            StyleId = "icon",
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 0, 0, -7)
        };
        nameScope.RegisterName("icon", icon);
        Grid.SetColumn(icon, 2);
        Grid.SetRow(icon, 1);

        // The storyboard first resets the icon's rotation to 0 instantly, then rotates it to 180
        // degrees over 340 ms. It is stored in the icon's resources under "HeaderIconInAnimation"
        // rather than being started here.
        var headerIconInAnimation = new AnimationStoryboard();
        headerIconInAnimation.Animations.Add(new AnimationReset
        {
            Target = icon,
            Rotation = 0d,
            Delay = 0,
            Duration = 0,
            Easing = EasingType.SinOut
        });
        headerIconInAnimation.Animations.Add(new AnimationRotateTo
        {
            Target = icon,
            Duration = 340,
            Rotation = 180d,
            Delay = 0,
            Easing = EasingType.SinOut
        });
        icon.Resources = new ResourceDictionary
        {
            { "HeaderIconInAnimation", headerIconInAnimation }
        };

        var headerIcon = new FontImageSource
        {
            Glyph = "\uE93B",
            Color = Colors.Gray,
            Size = 24
        };
        // The glyph is drawn from the font registered under "IconsFontFamily", at size 24 in gray.
        headerIcon.SetValue(FontImageSource.FontFamilyProperty, FindStaticResource("IconsFontFamily"));
        icon.Source = headerIcon;

        // Enter actions run only when IsExpanded changes into the matched state. Collapsing
        // rotates the icon back to 0 degrees and expanding rotates it to 180, each over 340 ms
        // with SinOut easing, so the chevron flips with every toggle instead of jumping.
        var collapsedTrigger = new DataTrigger(typeof(Image))
        {
            Binding = new Binding("IsExpanded"),
            Value = "False"
        };
        collapsedTrigger.EnterActions.Add(new StartAnimation
        {
            Animation = new AnimationRotateTo
            {
                Duration = 340,
                Easing = EasingType.SinOut,
                Rotation = 0d,
                Target = icon
            }
        });
        icon.Triggers.Add(collapsedTrigger);

        var expandedTrigger = new DataTrigger(typeof(Image))
        {
            Binding = new Binding("IsExpanded"),
            Value = "True"
        };
        expandedTrigger.EnterActions.Add(new StartAnimation
        {
            Animation = new AnimationRotateTo
            {
                Duration = 340,
                Easing = EasingType.SinOut,
                Rotation = 180d,
                Target = icon
            }
        });
        icon.Triggers.Add(expandedTrigger);

        headerGrid.Children.Add(icon);
        // The assembled header stays visible whether or not the expander is open.
        expander.Header = headerGrid;
        // Details are built from LoadDataTemplate through the lazy expander, so they are
        // created only when the row is expanded.
        expander.SetValue(LazyExpander.ContentTemplateProperty, new ControlTemplate(LoadDataTemplate));

        card.Children.Add(expander);
        cardGrid.Children.Add(card);
        mainStackLayout.Children.Add(cardGrid);

        // The 10-unit box is shifted down by its own height, so it paints just below its layout
        // slot and acts as a coloured divider under the card.
        var boxView = new BoxView
        {
            TranslationY = 10,
            VerticalOptions = LayoutOptions.EndAndExpand,
            HeightRequest = 10
        };
        boxView.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");
        mainStackLayout.Children.Add(boxView);

        return mainStackLayout;
    }

    /// <summary>
    /// Looks up a resource by key, first in this page's own Resources and then in the application's
    /// resources. A key defined in both places resolves to the page's value. Parent elements are
    /// not searched, and when the key is missing everywhere the result is null.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // The Application.Current check keeps the lookup from throwing when there is no running
        // application instance, in which case the result is simply null.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
