/*
 * Builds the report screen in code rather than XAML: a toolbar with a back button, a translated
 * title and a floating menu of four bound items, above a scrolling carousel of cards whose
 * template is picked per item, plus a loader in the same row. Each time the page appears it awaits
 * the view model's LoadAsync, and taps on the page background run its CloseKeyboardCommand.
 */
using MediatR;
using Kapitaal.ViewModels.Dashboard;
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.Views.Templates.Report;
using Kapitaal.Views.Helpers;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;
using Colors = Microsoft.Maui.Graphics.Colors;
using Microsoft.Maui.Dispatching;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class ReportPage : ContentPageBase
{
    private Grid ReportPageCollectionView;
    private FloatingMenu FloatingMenuInstance;
    private CardView ReportCardView;
    private CarouselView CaroselView;
    private IndicatorView chartssindicatorView;
    /// <summary>
    /// Kept so OnAppearing and the tap handler can reach the view model directly, not through a
    /// binding.
    /// </summary>
    private readonly ReportPageViewModel _viewModel;

    public ReportPage(ReportPageViewModel viewModel) : base(viewModel)
    {
        _viewModel = viewModel;
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance, not only the first, so returning to the page loads again.
        await _viewModel.LoadAsync();
    }

    private void InitializeComponent()
    {
        var reportDataTemplateSelector = new ReportDataTemplateSelector
        {
            ReadonlyCardItemTemplate = new DataTemplate(CreateReadonlyCardItem),
            EditableCardItemTemplate = new DataTemplate(CreateEditableCardItem),
            ChartCardItemTemplate = new DataTemplate(CreateChartCardItem)
        };

        var resources = new ResourceDictionary();
        resources.Add("ReportDataTemplateSelector", reportDataTemplateSelector);

        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        BackgroundColor = Colors.White;
        NavigationPage.SetHasBackButton(this, false);
        NavigationPage.SetHasNavigationBar(this, false);

        Resources.Add(resources);
        Resources.Add("FloatingMenu_OpenButtonTemplate", new ControlTemplate(CreateFloatingMenuOpenButton));
        Resources.Add("FloatingMenu_CloseButtonTemplate", new ControlTemplate(CreateFloatingMenuCloseButton));

        ReportPageCollectionView = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        var pageTap = new TapGestureRecognizer();
        pageTap.Tapped += TapGestureRecognizer_Tapped1;
        ReportPageCollectionView.GestureRecognizers.Add(pageTap);

        // Toolbar
        var toolbar = new Kapitaal.Controls.Toolbar
        {
            Padding = new Thickness(10, 12),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        Grid.SetRow(toolbar, 0);
        toolbar.SetDynamicResource(VisualElement.BackgroundColorProperty, "NavigationBarTextColor");

        var backFrame = new Frame
        {
            CornerRadius = 5f,
            HasShadow = false,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            MinimumWidthRequest = 60,
            BackgroundColor = Colors.Transparent,
            Padding = new Thickness(5)
        };
        backFrame.SetDynamicResource(Microsoft.Maui.Controls.Frame.BorderColorProperty, "MainGold");
        var backTap = new TapGestureRecognizer();
        backTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
        backFrame.GestureRecognizers.Add(backTap);

        var backLabel = new Label
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        backLabel.SetBinding(Label.TextProperty, Translate("Back"));
        backLabel.SetDynamicResource(Label.TextColorProperty, "MainGold");
        backFrame.Content = backLabel;
        toolbar.SetValue(Kapitaal.Controls.Toolbar.LeftSectionProperty, backFrame);

        var titleLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            FontSize = 15,
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Colors.Black
        };
        titleLabel.SetBinding(Label.TextProperty, Translate("AppShellReportString"));
        toolbar.SetValue(Kapitaal.Controls.Toolbar.MiddleSectionProperty, titleLabel);

        var menuGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(3))
            }
        };

        FloatingMenuInstance = new FloatingMenu
        {
            BackgroundColor = Colors.Transparent,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetColumn(FloatingMenuInstance, 0);
        FloatingMenuInstance.SetValue(FloatingMenu.DirectionProperty, FloatingMenuLinearDirection.Left);
        FloatingMenuInstance.SetValue(FloatingMenu.ItemsAlignmentProperty, ItemAlignment.End);
        FloatingMenuInstance.SetValue(FloatingMenu.SpacingProperty, 0f);
        FloatingMenuInstance.ControlTemplate = (ControlTemplate)Resources["FloatingMenu_OpenButtonTemplate"];
        FloatingMenuInstance.SetValue(FloatingMenu.CloseButtonTemplateProperty, Resources["FloatingMenu_CloseButtonTemplate"]);

        var menuItems = (System.Collections.ObjectModel.Collection<FloatingMenuItem>)FloatingMenuInstance.GetValue(FloatingMenu.ItemsProperty);
        for (int index = 1; index <= 4; index++)
        {
            menuItems.Add(CreateMenuItem(index));
        }

        menuGrid.Children.Add(FloatingMenuInstance);
        toolbar.SetValue(Kapitaal.Controls.Toolbar.RightSectionProperty, menuGrid);
        ReportPageCollectionView.Children.Add(toolbar);

        // Cards
        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(scrollView, 1);
        var scrollTap = new TapGestureRecognizer();
        scrollTap.Tapped += TapGestureRecognizer_Tapped1;
        scrollView.GestureRecognizers.Add(scrollTap);

        var cardsGrid = new Grid();
        cardsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60, GridUnitType.Star) });
        cardsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Star) });
        var cardsTap = new TapGestureRecognizer();
        cardsTap.Tapped += TapGestureRecognizer_Tapped1;
        cardsGrid.GestureRecognizers.Add(cardsTap);

        ReportCardView = new CardView();
        ReportCardView.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0));
        ReportCardView.SetValue(CardView.PaddingProperty, new Thickness(0));
        Grid.SetRow(ReportCardView, 0);
        ReportCardView.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto));
        ReportCardView.VerticalOptions = LayoutOptions.StartAndExpand;
        ReportCardView.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
        ReportCardView.SetValue(CardView.HasShadowProperty, false);

        chartssindicatorView = new IndicatorView();

        CaroselView = new CarouselView
        {
            IndicatorView = chartssindicatorView,
            Style = null,
            BackgroundColor = Colors.Transparent,
            PeekAreaInsets = new Thickness(0, 0),
            Loop = false,
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
            ItemTemplate = reportDataTemplateSelector
        };
        AutomationProperties.SetIsInAccessibleTree(CaroselView, false);
        CaroselView.SetBinding(CarouselView.CurrentItemChangedCommandProperty, "CloseKeyboardCommand");
        CaroselView.SetBinding(ItemsView.ItemsSourceProperty, "Cards");

        ReportCardView.Children.Add(CaroselView);
        cardsGrid.Children.Add(ReportCardView);

        Grid.SetRow(chartssindicatorView, 1);
        chartssindicatorView.HorizontalOptions = LayoutOptions.Center;
        chartssindicatorView.Margin = new Thickness(0, 0, 0, 0);
        chartssindicatorView.TranslationY = -5;
        chartssindicatorView.VerticalOptions = LayoutOptions.CenterAndExpand;
        chartssindicatorView.InputTransparent = true;
        chartssindicatorView.IndicatorColor = Color.FromArgb("#CEDDFA");
        chartssindicatorView.SelectedIndicatorColor = Color.FromArgb("#598CF5");
        cardsGrid.Children.Add(chartssindicatorView);

        scrollView.Content = cardsGrid;
        ReportPageCollectionView.Children.Add(scrollView);

        // Loader
        var loader = new Kapitaal.Controls.Loader();
        Grid.SetRow(loader, 1);
        loader.SetBinding(Kapitaal.Controls.Loader.IsBusyProperty, "IsBusy");
        loader.SetBinding(Kapitaal.Controls.Loader.LoadingMessageProperty, "LoadingMessage");
        ReportPageCollectionView.Children.Add(loader);

        Content = ReportPageCollectionView;
    }

    /// <summary>
    /// Calls the TranslateExtension the way XAML markup would, but passes no service provider.
    /// </summary>
    private static BindingBase Translate(string key)
    {
        return ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Binding>)new TranslateExtension { Key = key }).ProvideValue(null);
    }

    private static object CreateReadonlyCardItem() => new ReadonlyCardItemTemplate();

    private static object CreateEditableCardItem() => new EditableCardItemTemplate();

    private static object CreateChartCardItem() => new ChartCardItemTemplate();

    // The filter menu presents its items as they are; its close button is a plain mark.
    private static object CreateFloatingMenuOpenButton() => new ContentPresenter();

    private static object CreateFloatingMenuCloseButton() => new Label { Text = "✕", FontSize = 18, VerticalOptions = LayoutOptions.Center };

    // A tap beside the cards closes the keyboard, as the cards' own taps do.
    private void TapGestureRecognizer_Tapped1(object sender, TappedEventArgs e) => _viewModel.CloseKeyboardCommand.Execute(null);

    /// <summary>
    /// The index, 1 to 4 here, picks the view model properties ButtonCommandN, ButtonTextN and
    /// ButtonTextColorN; for index 2 the tap binds to ButtonCommand2.
    /// </summary>
    private static FloatingMenuItem CreateMenuItem(int index)
    {
        var item = new FloatingMenuItem
        {
            BackgroundColor = Colors.Transparent
        };
        item.SetBinding(FloatingMenuItem.TapCommandProperty, $"ButtonCommand{index}");

        var buttonGrid = new Grid
        {
            Padding = new Thickness(20, 5)
        };
        buttonGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");
        buttonGrid.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(18));

        var buttonLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            FontSize = 18,
            WidthRequest = 80
        };
        buttonLabel.SetBinding(Label.TextProperty, $"ButtonText{index}");
        buttonLabel.SetBinding(Label.TextColorProperty, $"ButtonTextColor{index}");

        buttonGrid.Children.Add(buttonLabel);
        item.Content = buttonGrid;
        return item;
    }
}
