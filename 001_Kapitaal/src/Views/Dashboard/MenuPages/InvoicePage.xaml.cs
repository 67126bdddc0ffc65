/*
 * Builds the invoice list page in code: a toolbar with back and create buttons over a rounded
 * panel holding a refreshable, incrementally loading collection and a busy loader. Most bindings
 * resolve against the view model taken once from the service container, which also loads data when
 * the page appears and shows the menu on taps.
 */
using CommunityToolkit.Maui.Core;
using Kapitaal.Controls;
using Kapitaal.ViewModels.Dashboard.Menus;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;
using Toolbar = Kapitaal.Controls.Toolbar;

namespace Kapitaal.Views.Dashboard.MenuPages;
public partial class InvoicePage : ContentPageBase
{
    private InvoicePageViewModel _viewModel;
    /// <summary>
    /// The shared list view model from DI; the page binds to it.
    /// </summary>
    private InvoicePageViewModel ViewModel => _viewModel ??= ServiceHelper.GetService<InvoicePageViewModel>();

    private InvoicePage ThisControl;
    private CustomRefreshViewCollectionView InvoiceCollectionView;

    public InvoicePage()
    {
        // Must run first, since it assigns InvoiceCollectionView, which the scroll action below
        // reads.
        InitializeComponent();
        BindingContext = ViewModel;
        // A new invoice is put at the top of the list; the list then scrolls up to it.
        ViewModel.ScrollToTopAction = () => ((CollectionView)InvoiceCollectionView.Content).ScrollTo(0);
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance, not only the first.
        await ViewModel.LoadAsync();
    }

    private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
    {
        await ViewModel.ShowMenu();
    }

    /// <summary>
    /// A tap on a row header goes to its expander rather than to the page, so it does what a
    /// page tap does.
    /// </summary>
    private async void expander_ExpandedChanged(object sender, CommunityToolkit.Maui.Views.ExpandedChangedEventArgs e)
    {
        await ViewModel.ShowMenu();
    }

    private void InitializeComponent()
    {
        var invoiceCollectionView = new CustomRefreshViewCollectionView();

        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("ThisControl", this);
        StyleId ??= "ThisControl";
        nameScope.RegisterName("InvoiceCollectionView", invoiceCollectionView);
        invoiceCollectionView.StyleId ??= "InvoiceCollectionView";
        ThisControl = this;
        InvoiceCollectionView = invoiceCollectionView;

        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        SetDynamicResource(VisualElement.BackgroundColorProperty, "NavigationBarTextColor");
        NavigationPage.SetHasBackButton(this, false);
        NavigationPage.SetHasNavigationBar(this, false);

        var rootGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        rootGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "NavigationBarTextColor");
        var pageTap = new TapGestureRecognizer();
        pageTap.Tapped += TapGestureRecognizer_Tapped;
        rootGrid.GestureRecognizers.Add(pageTap);

        var toolbar = new Toolbar
        {
            Padding = new Thickness(10, 5),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        Grid.SetRow(toolbar, 0);
        toolbar.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");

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
        toolbar.SetValue(Toolbar.LeftSectionProperty, leftSection);

        var titleLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            FontSize = 15,
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Colors.Black
        };
        titleLabel.SetBinding(Label.TextProperty, Translate("AppShellInvoiceString"));
        toolbar.SetValue(Toolbar.MiddleSectionProperty, titleLabel);

        var rightSection = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Margin = new Thickness(0, 10, 0, 10)
        };

        var createButton = new Button
        {
            VerticalOptions = LayoutOptions.Center,
            TextColor = Colors.White,
            Padding = new Thickness(10, 0),
            HeightRequest = 35
        };
        Grid.SetColumn(createButton, 1);
        createButton.SetBinding(Button.TextProperty, Translate("InvoicePageCreateInvoiceButtontext"));
        createButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainGold");
        createButton.SetBinding(Button.CommandProperty, new Binding("CreateCommand"));
        rightSection.Children.Add(createButton);
        toolbar.SetValue(Toolbar.RightSectionProperty, rightSection);

        rootGrid.Children.Add(toolbar);

        var contentBorder = new Border
        {
            Padding = new Thickness(0, 10, 0, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeThickness = 2,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30, 30, 0, 0) }
        };
        Grid.SetRow(contentBorder, 1);
        contentBorder.SetValue(TrimmingEffects.TopHeightProperty, 20d);
        contentBorder.SetValue(TrimmingEffects.TopShapeProperty, default(TrimShape));
        contentBorder.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");

        var contentGrid = new Grid
        {
            Margin = new Thickness(10, 0, 10, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star)
            }
        };
        contentGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");

        invoiceCollectionView.SetBinding(CustomRefreshViewCollectionView.ItemsSourceProperty, new Binding("Items"));
        invoiceCollectionView.SetBinding(RefreshView.CommandProperty, new Binding("RefreshCommand"));
        invoiceCollectionView.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing"));
        invoiceCollectionView.SetBinding(CustomRefreshViewCollectionView.LoadMoreItemsCommandProperty, new Binding("LoadMoreItemsCommand"));
        invoiceCollectionView.SetBinding(CustomRefreshViewCollectionView.IncrementalLoadingThresholdProperty, new Binding("IncrementalLoadingThreshold"));
        invoiceCollectionView.SetBinding(CustomRefreshViewCollectionView.CanUseIncrementalLoadingProperty, new Binding("CanUseIncrementalLoading"));
        invoiceCollectionView.SetBinding(CustomRefreshViewCollectionView.HasPagingProperty, new Binding("HasPaging"));
        invoiceCollectionView.SetBinding(CustomRefreshViewCollectionView.HasMoreDataProperty, new Binding("HasMoreData"));
        invoiceCollectionView.SetValue(CustomRefreshViewCollectionView.ItemsDataTemplateProperty, new DataTemplate(LoadInvoiceTemplate));
        contentGrid.Children.Add(invoiceCollectionView);

        var loader = new Loader();
        Grid.SetRow(loader, 0);
        Grid.SetColumn(loader, 0);
        Grid.SetColumnSpan(loader, 3);
        loader.SetBinding(Loader.IsBusyProperty, new Binding("IsBusy"));
        loader.SetBinding(Loader.LoadingMessageProperty, new Binding("LoadingMessage"));
        contentGrid.Children.Add(loader);

        contentBorder.Content = contentGrid;
        rootGrid.Children.Add(contentBorder);

        Content = rootGrid;
    }

    private static BindingBase Translate(string key)
    {
        // The extension is called directly with a null service provider, yielding a binding for
        // the given text key.
        return ((IMarkupExtension<Binding>)new TranslateExtension { Key = key }).ProvideValue(null);
    }
}
