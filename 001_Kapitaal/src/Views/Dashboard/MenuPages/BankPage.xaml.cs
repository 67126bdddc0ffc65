/*
 * Builds the bank page in code. It has a toolbar, a carousel of bank cards with an indicator, and
 * a refreshable transaction list, all bound to the view model, which loads its data each time the
 * page appears.
 */
using CommunityToolkit.Maui.Converters;
using Kapitaal.Controls;
using Kapitaal.ViewModels.Dashboard.Menus;
using Microsoft.Maui.Controls.Xaml;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class BankPage : ContentPageBase
{
    private BankPage ThisControl;
    /// <summary>
    /// Created before the carousel so the carousel can take it as its IndicatorView.
    /// </summary>
    private IndicatorView CardsindicatorView;

    public BankPage(BankPageViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ((BankPageViewModel)ViewModel).LoadAsync();
    }

    /// <summary>
    /// Calls the translation markup extension directly, so that code can bind localized text by its
    /// resource key.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<Binding>)new TranslateExtension { Key = key }).ProvideValue(null);

    private void InitializeComponent()
    {
        ThisControl = this;
        CardsindicatorView = new IndicatorView();

        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        this.SetDynamicResource(BackgroundColorProperty, "NavigationBarTextColor");
        NavigationPage.SetHasBackButton(this, false);
        NavigationPage.SetHasNavigationBar(this, false);
        Resources.Add("InvertBooleanConverter", new InvertedBoolConverter());

        var rootGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(200)),
                new RowDefinition(GridLength.Star)
            }
        };
        rootGrid.SetDynamicResource(BackgroundColorProperty, "NavigationBarTextColor");

        // Toolbar
        var toolbar = new Kapitaal.Controls.Toolbar();
        Grid.SetRow(toolbar, 0);
        toolbar.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(10, 12));
        toolbar.SetDynamicResource(BackgroundColorProperty, "BasePageColor");
        toolbar.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto)));

        var backLabel = new Label
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        backLabel.SetBinding(Label.TextProperty, Translate("Back"));
        backLabel.SetDynamicResource(Label.TextColorProperty, "MainGold");

        var backFrame = new Frame
        {
            CornerRadius = 5f,
            HasShadow = false,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            MinimumWidthRequest = 60,
            BackgroundColor = Colors.Transparent,
            Padding = new Thickness(5),
            Content = backLabel
        };
        backFrame.SetDynamicResource(Microsoft.Maui.Controls.Frame.BorderColorProperty, "MainGold");
        var backTap = new TapGestureRecognizer();
        backTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BackCommand"));
        backFrame.GestureRecognizers.Add(backTap);

        var leftSection = new Grid();
        leftSection.Children.Add(backFrame);
        toolbar.SetValue(Kapitaal.Controls.Toolbar.LeftSectionProperty, leftSection);

        var titleLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 15,
            TextColor = Colors.Black
        };
        titleLabel.SetBinding(Label.TextProperty, Translate("AppShellBankString"));
        toolbar.SetValue(Kapitaal.Controls.Toolbar.MiddleSectionProperty, titleLabel);

        rootGrid.Children.Add(toolbar);

        // Bank cards
        var banksLayout = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(10)
        };
        Grid.SetRow(banksLayout, 1);
        banksLayout.SetDynamicResource(BackgroundColorProperty, "NavigationBarTextColor");

        var connectLabel = new Label
        {
            TextColor = Colors.White,
            Padding = new Thickness(0, 2, 0, 0),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        connectLabel.SetBinding(Label.TextProperty, Translate("ConnectYouBank"));

        var connectContent = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        connectContent.Children.Add(connectLabel);

        var connectFrame = new Frame
        {
            VerticalOptions = LayoutOptions.Center,
            Padding = new Thickness(13, 0),
            HeightRequest = 50,
            WidthRequest = 230,
            HasShadow = false,
            CornerRadius = 20f,
            Content = connectContent
        };
        connectFrame.SetBinding(IsVisibleProperty, new Binding("Show_btn"));
        connectFrame.SetDynamicResource(BackgroundColorProperty, "StarColor");
        connectFrame.SetDynamicResource(Microsoft.Maui.Controls.Frame.BorderColorProperty, "StarColor");
        var connectTap = new TapGestureRecognizer();
        connectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenLinkBroswerCommand"));
        connectFrame.GestureRecognizers.Add(connectTap);
        banksLayout.Children.Add(connectFrame);

        var banksCarousel = new CarouselView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            IndicatorView = CardsindicatorView,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Loop = false,
            PeekAreaInsets = new Thickness(10)
        };
        banksCarousel.SetBinding(IsVisibleProperty, new Binding("HasBank"));
        banksCarousel.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));
        banksCarousel.SetBinding(CarouselView.CurrentItemChangedCommandProperty, new Binding("CurrentBankChangedCommand"));
        banksCarousel.SetBinding(CarouselView.CurrentItemProperty, new Binding("SelectedBank", BindingMode.TwoWay));
        banksCarousel.ItemTemplate = new DataTemplate(new BankCardTemplate().LoadDataTemplate);
        banksLayout.Children.Add(banksCarousel);

        CardsindicatorView.HorizontalOptions = LayoutOptions.Center;
        CardsindicatorView.SetBinding(IsVisibleProperty, new Binding("HasBank"));
        CardsindicatorView.SetDynamicResource(IndicatorView.IndicatorColorProperty, "MainColorBackGround");
        CardsindicatorView.SetDynamicResource(IndicatorView.SelectedIndicatorColorProperty, "MainGold");
        banksLayout.Children.Add(CardsindicatorView);

        rootGrid.Children.Add(banksLayout);

        // Transactions
        var transactionsGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        Grid.SetRow(transactionsGrid, 2);
        transactionsGrid.SetDynamicResource(BackgroundColorProperty, "MainColorBackGround");

        var searchCard = new CardView
        {
            Margin = new Thickness(10, 10, 10, 5),
            CornerRadius = new CornerRadius(30),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(searchCard, 0);

        var searchBar = new CustomSearchBar();
        searchBar.SetDynamicResource(BackgroundColorProperty, "MainColorBackGround");
        searchBar.SetValue(CustomSearchBar.ClearButtonColorProperty, Colors.Gray);
        searchBar.SetBinding(CustomSearchBar.PlaceholderProperty, Translate("BankPageSearchText"));
        searchBar.SetValue(CustomSearchBar.PlaceholderColorProperty, Colors.Gray);
        searchBar.SetValue(CustomSearchBar.TextColorProperty, Colors.Black);
        searchCard.Children.Add(searchBar);
        transactionsGrid.Children.Add(searchCard);

        var transactionsList = new Kapitaal.Controls.CustomRefreshViewCollectionView();
        Grid.SetRow(transactionsList, 1);
        transactionsList.SetBinding(BindingContextProperty, new Binding("TransactionViewModel"));
        transactionsList.SetBinding(Kapitaal.Controls.CustomRefreshViewCollectionView.ItemsSourceProperty, new Binding("Items"));
        transactionsList.SetBinding(RefreshView.CommandProperty, new Binding("RefreshCommand"));
        transactionsList.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing"));
        transactionsList.SetBinding(Kapitaal.Controls.CustomRefreshViewCollectionView.LoadMoreItemsCommandProperty, new Binding("LoadMoreItemsCommand"));
        transactionsList.SetBinding(Kapitaal.Controls.CustomRefreshViewCollectionView.IncrementalLoadingThresholdProperty, new Binding("IncrementalLoadingThreshold"));
        transactionsList.SetBinding(Kapitaal.Controls.CustomRefreshViewCollectionView.CanUseIncrementalLoadingProperty, new Binding("CanUseIncrementalLoading"));
        transactionsList.SetBinding(Kapitaal.Controls.CustomRefreshViewCollectionView.HasPagingProperty, new Binding("HasPaging"));
        transactionsList.SetBinding(Kapitaal.Controls.CustomRefreshViewCollectionView.HasMoreDataProperty, new Binding("HasMoreData"));
        transactionsList.SetValue(Kapitaal.Controls.CustomRefreshViewCollectionView.ItemsDataTemplateProperty, LoadDataTemplate);
        transactionsGrid.Children.Add(transactionsList);

        var transactionsLoader = new Kapitaal.Controls.Loader();
        Grid.SetRow(transactionsLoader, 0);
        Grid.SetRowSpan(transactionsLoader, 2);
        transactionsLoader.SetBinding(BindingContextProperty, new Binding("TransactionViewModel"));
        transactionsLoader.SetBinding(Kapitaal.Controls.Loader.IsBusyProperty, new Binding("IsBusy"));
        transactionsLoader.SetBinding(Kapitaal.Controls.Loader.LoadingMessageProperty, new Binding("LoadingMessage"));
        transactionsGrid.Children.Add(transactionsLoader);

        rootGrid.Children.Add(transactionsGrid);

        var pageLoader = new Kapitaal.Controls.Loader();
        Grid.SetRow(pageLoader, 1);
        Grid.SetRowSpan(pageLoader, 2);
        pageLoader.SetBinding(Kapitaal.Controls.Loader.IsBusyProperty, new Binding("IsBusy"));
        pageLoader.SetBinding(Kapitaal.Controls.Loader.LoadingMessageProperty, new Binding("LoadingMessage"));
        rootGrid.Children.Add(pageLoader);

        Content = rootGrid;
    }
}
