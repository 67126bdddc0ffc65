/*
 * Builds the dashboard page in code: it names its elements and loads the tab resources before any
 * style lookup, then lays out the toolbar, card and chart carousels, tabs, upload menu and loader,
 * all bound to view-model properties.
 */
using Grial.Kits.Animations.Extensions;
using System.Diagnostics.CodeAnalysis;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MainPage : ContentPageBase
{
    private MainPage ThisPage;
    private IndicatorView indicatorView;
    private IndicatorView chartssindicatorView;
    private TabItem TAB1;
    private TabItem TAB2;
    private TabItem TAB3;

    private void InitializeComponent()
    {
        var nameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new Microsoft.Maui.Controls.Internals.NameScope();
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);

        ThisPage = this;
        indicatorView = new IndicatorView();
        chartssindicatorView = new IndicatorView();
        TAB1 = new TabItem();
        TAB2 = new TabItem();
        TAB3 = new TabItem();

        nameScope.RegisterName("ThisPage", ThisPage);
        nameScope.RegisterName("indicatorView", indicatorView);
        nameScope.RegisterName("chartssindicatorView", chartssindicatorView);
        nameScope.RegisterName("TAB1", TAB1);
        nameScope.RegisterName("TAB2", TAB2);
        nameScope.RegisterName("TAB3", TAB3);

        var resources = new ResourceDictionary();
        resources.SetAndLoadSource(
            new Uri("/Styles/TabControl/AndroidTabResources.xaml;assembly=Kapitaal", UriKind.RelativeOrAbsolute),
            "Styles/TabControl/AndroidTabResources.xaml",
            typeof(MainPage).Assembly,
            null);
        Resources = resources;

        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        NavigationPage.SetHasBackButton(this, false);
        NavigationPage.SetHasNavigationBar(this, false);

        var rootGrid = new Grid
        {
            BackgroundColor = Color.FromArgb("#EEF1F6"),
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(60)),
                new RowDefinition(new GridLength(200)),
                new RowDefinition(new GridLength(30)),
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(30)),
                new RowDefinition(GridLength.Auto))
        };

        var headerBackground = new BoxView
        {
            CornerRadius = new CornerRadius(0, 0, 30, 30),
            Color = Colors.White
        };
        Grid.SetRow(headerBackground, 0);
        Grid.SetRowSpan(headerBackground, 2);
        rootGrid.Children.Add(headerBackground);

        // Toolbar
        var toolbar = new Kapitaal.Controls.Toolbar
        {
            Padding = new Thickness(10, 12),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto))
        };
        Grid.SetRow(toolbar, 0);
        toolbar.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");

        var leftSection = new Grid();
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
        backFrame.SetDynamicResource(Frame.BorderColorProperty, "MainGold");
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
        var backText = new TranslateExtension { Key = "Back" };
        backLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<Binding>)backText).ProvideValue(null));
        backLabel.SetDynamicResource(Label.TextColorProperty, "MainGold");
        backFrame.Content = backLabel;
        leftSection.Children.Add(backFrame);
        toolbar.SetValue(Kapitaal.Controls.Toolbar.LeftSectionProperty, leftSection);

        var rightSection = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto))
        };

        var filterMenu = new FloatingMenu
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.StartAndExpand
        };
        Grid.SetColumn(filterMenu, 0);
        filterMenu.SetValue(FloatingMenu.DirectionProperty, FloatingMenuLinearDirection.Right);
        filterMenu.SetValue(FloatingMenu.ItemsAlignmentProperty, ItemAlignment.Center);
        filterMenu.SetValue(FloatingMenu.SpacingProperty, 0f);
        filterMenu.SetValue(TemplatedView.ControlTemplateProperty, GetStaticResource("FloatingMenu_Filter_ControlTemplate"));
        filterMenu.SetValue(FloatingMenu.CloseButtonTemplateProperty, GetStaticResource("FloatingMenu_Filter_CloseButtonControlTemplate"));
        filterMenu.SetValue(FloatingMenu.ItemControlTemplateProperty, GetStaticResource("FloatingMenu_Filter_ItemControlTemplate"));

        for (int index = 1; index <= 4; index++)
        {
            var filterItem = new FloatingMenuItem();
            filterItem.SetBinding(FloatingMenuItem.TextProperty, "ButtonText" + index);
            filterItem.SetBinding(VisualElement.BackgroundColorProperty, "ButtonTextColor" + index);
            filterItem.SetBinding(FloatingMenuItem.TapCommandProperty, "ButtonCommand" + index);
            filterMenu.Items.Add(filterItem);
        }
        rightSection.Children.Add(filterMenu);

        var refreshButton = new ImageButton
        {
            WidthRequest = 50,
            HeightRequest = 30,
            Padding = new Thickness(3),
            Aspect = Aspect.AspectFit,
            BackgroundColor = Colors.White,
            Opacity = 1,
            IsEnabled = true
        };
        Grid.SetColumn(refreshButton, 1);
        refreshButton.SetBinding(ImageButton.CommandProperty, "RefreshCommand");

        var refreshIcon = new FontImageSource
        {
            Glyph = "\uE9D8",
            Color = Colors.Black
        };
        refreshIcon.SetDynamicResource(FontImageSource.FontFamilyProperty, "GrialIconsFill");
        refreshButton.Source = refreshIcon;

        var busyTrigger = new DataTrigger(typeof(ImageButton))
        {
            Binding = new Binding("IsBusy"),
            Value = "True"
        };
        busyTrigger.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = false });
        busyTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 });
        refreshButton.Triggers.Add(busyTrigger);
        rightSection.Children.Add(refreshButton);

        toolbar.SetValue(Kapitaal.Controls.Toolbar.RightSectionProperty, rightSection);
        rootGrid.Children.Add(toolbar);

        // Summary cards
        var cardsContainer = new CardView
        {
            HeightRequest = 200,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(cardsContainer, 1);
        cardsContainer.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0));
        cardsContainer.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
        cardsContainer.SetValue(CardView.HasShadowProperty, false);

        var cardsCarousel = new CarouselView
        {
            IndicatorView = indicatorView,
            PeekAreaInsets = new Thickness(30, 0),
            Style = null,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
            Margin = new Thickness(0, 0, 0, 20),
            ItemTemplate = new DataTemplate(new CardViewTemplate().LoadDataTemplate)
        };
        cardsCarousel.SetBinding(ItemsView.ItemsSourceProperty, "CardViews");
        cardsContainer.Children.Add(cardsCarousel);

        indicatorView.HorizontalOptions = LayoutOptions.Center;
        indicatorView.Margin = new Thickness(0, 0, 0, 10);
        indicatorView.VerticalOptions = LayoutOptions.End;
        indicatorView.InputTransparent = true;
        indicatorView.IndicatorColor = Color.FromArgb("#CEDDFA");
        indicatorView.SelectedIndicatorColor = Color.FromArgb("#598CF5");
        cardsContainer.Children.Add(indicatorView);
        rootGrid.Children.Add(cardsContainer);

        // Charts
        var chartsContainer = new CardView
        {
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(chartsContainer, 3);
        chartsContainer.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0));
        chartsContainer.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
        chartsContainer.SetValue(CardView.HasShadowProperty, false);

        var chartsCarousel = new CarouselView
        {
            IndicatorView = chartssindicatorView,
            PeekAreaInsets = new Thickness(30, 0),
            Style = null,
            Loop = false,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
            Margin = new Thickness(0, 0, 0, 20),
            ItemTemplate = new DataTemplate(new ChartPageTemplate().LoadDataTemplate)
        };
        chartsCarousel.SetBinding(ItemsView.ItemsSourceProperty, "ChartPages");
        chartsContainer.Children.Add(chartsCarousel);

        chartssindicatorView.HorizontalOptions = LayoutOptions.Center;
        chartssindicatorView.Margin = new Thickness(0, 0, 0, 10);
        chartssindicatorView.VerticalOptions = LayoutOptions.End;
        chartssindicatorView.InputTransparent = true;
        chartssindicatorView.IndicatorColor = Color.FromArgb("#CEDDFA");
        chartssindicatorView.SelectedIndicatorColor = Color.FromArgb("#598CF5");
        chartsContainer.Children.Add(chartssindicatorView);
        rootGrid.Children.Add(chartsContainer);

        // Tabs
        var tabControl = new TabControl
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        Grid.SetRow(tabControl, 5);
        tabControl.SetValue(VisualElement.StyleProperty, GetStaticResource("AndroidTabStyle"));

        TAB1.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
        TAB1.SetValue(TabItem.FontSizeProperty, 13d);
        TAB1.SetValue(TabItem.IconTextProperty, "\uE968");
        TAB1.SetDynamicResource(TabItem.IconTextColorProperty, "MainBlue");
        TAB1.SetValue(TabItem.IconTextFontFamilyProperty, GetStaticResource("IconsFontFamily"));
        TAB1.SetValue(TabItem.IconTextFontSizeProperty, 30d);
        TAB1.SetDynamicResource(VisualElement.StyleProperty, "TabItemTriggerColor");
        TAB1.SetBinding(TabItem.TapCommandProperty, "TappedRevenueCommand");
        TAB1.SetValue(TabItem.TextProperty, "Revenues");
        TAB1.SetDynamicResource(TabItem.TextColorProperty, "MainBlue");
        TAB1.Content = new Grid();
        tabControl.Tabs.Add(TAB1);

        TAB2.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
        TAB2.SetValue(TemplatedView.ControlTemplateProperty, GetStaticResource("FloatingMenu_ControlTemplate"));
        TAB2.SetValue(TabItem.IconTextProperty, "\uE9CF");
        TAB2.SetDynamicResource(TabItem.IconTextColorProperty, "MainBlue");
        TAB2.SetValue(TabItem.IconTextFontFamilyProperty, GetStaticResource("IconsFontFamily"));
        TAB2.SetValue(TabItem.IconTextFontSizeProperty, 50d);
        TAB2.SetDynamicResource(VisualElement.StyleProperty, "TabItemTriggerColor");
        TAB2.Content = new Grid();
        tabControl.Tabs.Add(TAB2);

        TAB3.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
        TAB3.SetValue(TabItem.FontSizeProperty, 13d);
        TAB3.SetValue(TabItem.IconTextProperty, "\uE967");
        TAB3.SetDynamicResource(TabItem.IconTextColorProperty, "MainBlue");
        TAB3.SetValue(TabItem.IconTextFontFamilyProperty, GetStaticResource("IconsFontFamily"));
        TAB3.SetValue(TabItem.IconTextFontSizeProperty, 30d);
        TAB3.SetDynamicResource(VisualElement.StyleProperty, "TabItemTriggerColor");
        TAB3.SetBinding(TabItem.TapCommandProperty, "TappedExpenseCommand");
        TAB3.SetValue(TabItem.TextProperty, "Expenses");
        TAB3.SetDynamicResource(TabItem.TextColorProperty, "MainBlue");
        TAB3.Content = new Grid();
        tabControl.Tabs.Add(TAB3);

        rootGrid.Children.Add(tabControl);

        // Upload menu
        var uploadMenu = new FloatingMenu();
        Grid.SetRow(uploadMenu, 5);
        uploadMenu.SetValue(FloatingMenu.CloseButtonTemplateProperty, GetStaticResource("FloatingMenu_CloseButtonControlTemplate"));
        uploadMenu.SetValue(TemplatedView.ControlTemplateProperty, GetStaticResource("FloatingMenu_ControlTemplate"));
        uploadMenu.SetValue(FloatingMenu.ItemsAlignmentProperty, ItemAlignment.Center);
        uploadMenu.SetValue(FloatingMenu.SpacingProperty, 50f);
        uploadMenu.SetValue(FloatingMenu.ItemControlTemplateProperty, new ControlTemplate(new UploadMenuItemTemplate().LoadDataTemplate));

        var uploadRevenueItem = new FloatingMenuItem();
        uploadRevenueItem.SetValue(Effects.CornerRadiusProperty, new CornerRadius(20));
        uploadRevenueItem.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainBlue");
        uploadRevenueItem.SetValue(FloatingMenuItem.FontSizeProperty, 11d);
        uploadRevenueItem.SetValue(FloatingMenuItem.IconFontFamilyProperty, GetStaticResource("IconsFontFamily"));
        uploadRevenueItem.SetValue(FloatingMenuItem.IconTextProperty, "\uE92F");
        uploadRevenueItem.SetBinding(FloatingMenuItem.TapCommandProperty, "TappedRevenueOptionCommand");
        uploadRevenueItem.SetValue(FloatingMenuItem.TextProperty, "Upload Your Revenue");
        uploadMenu.Items.Add(uploadRevenueItem);

        var uploadExpenseItem = new FloatingMenuItem();
        uploadExpenseItem.SetValue(Effects.CornerRadiusProperty, new CornerRadius(20));
        uploadExpenseItem.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainGold");
        uploadExpenseItem.SetValue(FloatingMenuItem.FontSizeProperty, 14d);
        uploadExpenseItem.SetValue(FloatingMenuItem.IconFontFamilyProperty, GetStaticResource("IconsFontFamily"));
        uploadExpenseItem.SetValue(FloatingMenuItem.IconTextProperty, "\uE92F");
        uploadExpenseItem.SetBinding(FloatingMenuItem.TapCommandProperty, "TappedExpenseOptionCommand");
        uploadExpenseItem.SetValue(FloatingMenuItem.TextProperty, "Upload Your Expense");
        uploadMenu.Items.Add(uploadExpenseItem);

        rootGrid.Children.Add(uploadMenu);

        // Loading overlay
        var loader = new Kapitaal.Controls.Loader();
        Grid.SetRow(loader, 1);
        Grid.SetRowSpan(loader, 5);
        loader.SetBinding(Kapitaal.Controls.Loader.IsBusyProperty, "IsBusy");
        loader.SetBinding(Kapitaal.Controls.Loader.LoadingMessageProperty, "LoadingMessage");
        rootGrid.Children.Add(loader);

        Content = rootGrid;
    }

    /// <summary>
    /// Looks up the page's resources first, then the application's, and returns null when neither
    /// has the key.
    /// </summary>
    private object GetStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
