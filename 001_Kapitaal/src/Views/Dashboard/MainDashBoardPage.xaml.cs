/*
 * Builds a dashboard page in code and places every part in one root grid: a rounded white header,
 * a toolbar with a back button and a four-item filter menu, a carousel of cards, a carousel of
 * chart pages, a three-tab bar and a floating send menu. The constructor builds the whole tree
 * first and only then sets the view model as BindingContext. Every string-path binding made during
 * construction therefore resolves against that view model once it is set. OnAppearing asks the
 * view model to load its data each time the page is shown. Static resources are looked up in the
 * page's own dictionary first, then in the application's.
 */
using Kapitaal.ViewModels.Dashboard;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainDashBoardPage : ContentPageBase
    {

        private MainDashBoardPage ThisPage;
        /// <summary>
        /// Created in InitializeComponent before any Create method runs, because each carousel
        /// wires its indicator by reference and then styles and adds that same instance to its
        /// card.
        /// </summary>
        private IndicatorView indicatorView;
        private IndicatorView chartssindicatorView;
        /// <summary>
        /// Built in InitializeComponent but configured and added to the tab bar only in CreateTabs.
        /// </summary>
        private TabItem TAB1;
        private TabItem TAB2;
        private TabItem TAB3;

        /// <summary>
        /// The tree is built before BindingContext is set, so the bindings already attached to
        /// child elements pick up the view model when the context flows down to them.
        /// </summary>
        public MainDashBoardPage(MainDashBoardPageViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        /// <summary>
        /// Runs on every appearance, not just the first, so LoadAsync is called again each time the
        /// page returns to view. The cast throws InvalidCastException if BindingContext holds
        /// another type. A null context passes the cast and then throws on the LoadAsync call.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ((MainDashBoardPageViewModel)BindingContext).LoadAsync();
        }

        /// <summary>
        /// Order matters here. The indicator views and tabs are created first because the Create
        /// methods use those fields. The merged dictionary is added before any Create method runs,
        /// because they resolve keys through FindStaticResource, which searches page resources
        /// first. The root rows are 50, 180, 15, star, 20 and auto. The header spans rows 0 and 1,
        /// giving a 230-unit white block with 30-unit rounded bottom corners. The tab bar and the
        /// send menu both sit in row 5 and overlap. Children added after the header draw on top of
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            ThisPage = this;
            indicatorView = new IndicatorView();
            chartssindicatorView = new IndicatorView();
            TAB1 = new TabItem();
            TAB2 = new TabItem();
            TAB3 = new TabItem();

            Resources = new ResourceDictionary();
            Resources.MergedDictionaries.Add(new AndroidTabResources());

            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);

            var root = new Grid
            {
                Margin = new Thickness(0, 0, 0, 0),
                BackgroundColor = Color.FromArgb("#EEF1F6"),
                ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)),
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(new GridLength(50)),
                    new RowDefinition(new GridLength(180)),
                    new RowDefinition(new GridLength(15)),
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(new GridLength(20)),
                    new RowDefinition(GridLength.Auto))
            };

            var header = new BoxView
            {
                CornerRadius = new CornerRadius(0, 0, 30, 30),
                Color = Colors.White
            };
            Grid.SetRow(header, 0);
            Grid.SetRowSpan(header, 2);
            root.Children.Add(header);

            root.Children.Add(CreateToolbar());
            root.Children.Add(CreateCardsCarousel());
            root.Children.Add(CreateChartsCarousel());
            root.Children.Add(CreateTabs());
            root.Children.Add(CreateSendMenu());

            Content = root;
        }

        /// <summary>
        /// Places the toolbar in root row 0 and fills its left section with a back area and its
        /// right section with the filter menu.
        /// </summary>
        private Kapitaal.Controls.Toolbar CreateToolbar()
        {
            var toolbar = new Kapitaal.Controls.Toolbar
            {
                Padding = new Thickness(10, 12),
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto))
            };
            Grid.SetRow(toolbar, 0);
            toolbar.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");

            var backArea = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The back area's tap gesture, the button's Command and a second tap gesture on the
            // button are all bound to BackCommand, so the view model's command is reached through
            // three separate routes.
            var backAreaTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            backAreaTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
            backArea.GestureRecognizers.Add(backAreaTap);

            var backIcon = new FontImageSource
            {
                Glyph = "\uE9AF",
                Color = Colors.Black
            };
            backIcon.SetDynamicResource(FontImageSource.FontFamilyProperty, "GrialIconsFill");

            // The padding depends on the platform. iOS gets 5 on all sides, Android and WinUI get
            // 15 on the left and 8 elsewhere, and any other platform gets 0.
            var backButton = new ImageButton
            {
                Margin = new Thickness(0),
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Source = backIcon,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = DeviceInfo.Platform == DevicePlatform.iOS
                    ? new Thickness(5)
                    : DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.WinUI
                        ? new Thickness(15, 8, 8, 8)
                        : new Thickness(0)
            };
            Grid.SetRow(backButton, 0);
            Grid.SetColumn(backButton, 0);
            backButton.SetBinding(ImageButton.CommandProperty, "BackCommand");
            var backButtonTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            backButtonTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
            backButton.GestureRecognizers.Add(backButtonTap);
            backArea.Children.Add(backButton);

            toolbar.SetValue(Kapitaal.Controls.Toolbar.LeftSectionProperty, backArea);

            // The auto column sizes to the menu, and the fixed 3-unit column keeps a gap at the
            // right edge.
            var filterSection = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(new GridLength(3)))
            };

            var filterMenu = new FloatingMenu
            {
                BackgroundColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetColumn(filterMenu, 0);
            // The menu opens to the right with items aligned to the end and no spacing. If a
            // template key is not found, FindStaticResource returns null and that null is set as
            // the template.
            filterMenu.SetValue(FloatingMenu.DirectionProperty, FloatingMenuLinearDirection.Right);
            filterMenu.SetValue(FloatingMenu.ItemsAlignmentProperty, ItemAlignment.End);
            filterMenu.SetValue(FloatingMenu.SpacingProperty, 0f);
            filterMenu.SetValue(TemplatedView.ControlTemplateProperty, FindStaticResource("FloatingMenu_Filter_ControlTemplate"));
            filterMenu.SetValue(FloatingMenu.CloseButtonTemplateProperty, FindStaticResource("FloatingMenu_Filter_CloseButtonControlTemplate"));

            // The four items bind to numbered view-model members, so item 1 uses ButtonCommand1,
            // ButtonText1 and ButtonTextColor1, and so on through 4.
            filterMenu.Items.Add(CreateFilterItem("ButtonCommand1", "ButtonText1", "ButtonTextColor1"));
            filterMenu.Items.Add(CreateFilterItem("ButtonCommand2", "ButtonText2", "ButtonTextColor2"));
            filterMenu.Items.Add(CreateFilterItem("ButtonCommand3", "ButtonText3", "ButtonTextColor3"));
            filterMenu.Items.Add(CreateFilterItem("ButtonCommand4", "ButtonText4", "ButtonTextColor4"));

            filterSection.Children.Add(filterMenu);
            toolbar.SetValue(Kapitaal.Controls.Toolbar.RightSectionProperty, filterSection);

            return toolbar;
        }

        /// <summary>
        /// Builds a pill-shaped filter entry whose tap command, text and text color each come from
        /// the given binding path. It uses a 25-radius background with 20 units of horizontal
        /// padding, and the label is at least 80 units wide.
        /// </summary>
        private static FloatingMenuItem CreateFilterItem(string commandPath, string textPath, string textColorPath)
        {
            var item = new FloatingMenuItem { BackgroundColor = Colors.Transparent };
            item.SetBinding(FloatingMenuItem.TapCommandProperty, commandPath);

            var background = new Grid { Padding = new Thickness(20, 5) };
            background.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");
            background.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(25));

            var label = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 18,
                MinimumWidthRequest = 80
            };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(Label.TextColorProperty, textColorPath);

            background.Children.Add(label);
            item.Content = background;
            return item;
        }

        /// <summary>
        /// Fills root row 1. The 180 height request matches that row's fixed height.
        /// </summary>
        private CardView CreateCardsCarousel()
        {
            var card = new CardView
            {
                HeightRequest = 180,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(card, 1);
            card.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0));
            card.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
            card.SetValue(CardView.HasShadowProperty, false);

            // A 30-unit peek inset on each side leaves the edges of the neighbouring cards
            // visible.
            var carousel = new CarouselView
            {
                IndicatorView = indicatorView,
                PeekAreaInsets = new Thickness(30, 0),
                Style = null
            };
            carousel.SetBinding(ItemsView.ItemsSourceProperty, "CardViews");
            carousel.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            carousel.Margin = new Thickness(0, 0, 0, 3);
            // Each card gets its own view tree from CreateCardTemplate.
            carousel.ItemTemplate = new DataTemplate(CreateCardTemplate);
            card.Children.Add(carousel);

            indicatorView.HorizontalOptions = LayoutOptions.Center;
            indicatorView.Margin = new Thickness(0, 0, 0, 5);
            indicatorView.VerticalOptions = LayoutOptions.EndAndExpand;
            // InputTransparent lets touches on the overlaid dots pass through to the carousel
            // underneath.
            indicatorView.InputTransparent = true;
            indicatorView.IndicatorColor = Color.FromArgb("#CEDDFA");
            indicatorView.SelectedIndicatorColor = Color.FromArgb("#598CF5");
            card.Children.Add(indicatorView);

            return card;
        }

        /// <summary>
        /// Fills the star-sized root row 3 with chart pages bound from ChartPages.
        /// </summary>
        private CardView CreateChartsCarousel()
        {
            var card = new CardView
            {
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(card, 3);
            card.SetValue(CardView.CornerRadiusProperty, new CornerRadius(0));
            card.SetValue(CardView.BackgroundColorProperty, Colors.Transparent);
            card.SetValue(CardView.HasShadowProperty, false);

            var carousel = new CarouselView
            {
                IndicatorView = chartssindicatorView,
                PeekAreaInsets = new Thickness(15, 0),
                Style = null,
                Loop = false
            };
            carousel.SetBinding(ItemsView.ItemsSourceProperty, "ChartPages");
            carousel.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            carousel.ItemTemplate = CreateChartCardTemplate();
            card.Children.Add(carousel);

            chartssindicatorView.HorizontalOptions = LayoutOptions.Center;
            // Lifts the dots 3 units so they sit slightly above the card's bottom edge.
            chartssindicatorView.TranslationY = -3;
            chartssindicatorView.VerticalOptions = LayoutOptions.EndAndExpand;
            chartssindicatorView.InputTransparent = true;
            chartssindicatorView.IndicatorColor = Color.FromArgb("#CEDDFA");
            chartssindicatorView.SelectedIndicatorColor = Color.FromArgb("#598CF5");
            card.Children.Add(chartssindicatorView);

            return card;
        }

        /// <summary>
        /// Builds the three-tab bar in root row 5, with its style looked up as AndroidTabStyle.
        /// </summary>
        private TabControl CreateTabs()
        {
            var tabs = new TabControl
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(tabs, 5);
            tabs.SetValue(VisualElement.StyleProperty, FindStaticResource("AndroidTabStyle"));
            tabs.VerticalOptions = LayoutOptions.EndAndExpand;

            // The outer tabs take their captions from Translate bindings and bind tap commands for
            // revenue and expense. The middle tab has no caption or tap command, a larger 50-point
            // icon, and the same FloatingMenu_ControlTemplate that the send menu uses.
            TAB1.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
            TAB1.SetValue(TabItem.FontSizeProperty, 13d);
            TAB1.SetValue(TabItem.IconTextProperty, "\uE968");
            TAB1.SetDynamicResource(TabItem.IconTextColorProperty, "MainBlue");
            TAB1.SetValue(TabItem.IconTextFontFamilyProperty, FindStaticResource("IconsFontFamily"));
            TAB1.SetValue(TabItem.IconTextFontSizeProperty, 30d);
            TAB1.SetDynamicResource(VisualElement.StyleProperty, "TabItemTriggerColor");
            TAB1.SetBinding(TabItem.TapCommandProperty, "TappedRevenueCommand");
            TAB1.SetBinding(TabItem.TextProperty, Translate("StringIncome"));
            TAB1.SetDynamicResource(TabItem.TextColorProperty, "MainBlue");
            TAB1.Content = new Grid();
            tabs.Tabs.Add(TAB1);

            TAB2.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
            TAB2.SetValue(TemplatedView.ControlTemplateProperty, FindStaticResource("FloatingMenu_ControlTemplate"));
            TAB2.SetValue(TabItem.IconTextProperty, "\uE9CF");
            TAB2.SetDynamicResource(TabItem.IconTextColorProperty, "MainBlue");
            TAB2.SetValue(TabItem.IconTextFontFamilyProperty, FindStaticResource("IconsFontFamily"));
            TAB2.SetValue(TabItem.IconTextFontSizeProperty, 50d);
            TAB2.SetDynamicResource(VisualElement.StyleProperty, "TabItemTriggerColor");
            TAB2.Content = new Grid();
            tabs.Tabs.Add(TAB2);

            TAB3.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
            TAB3.SetValue(TabItem.FontSizeProperty, 13d);
            TAB3.SetValue(TabItem.IconTextProperty, "\uE967");
            TAB3.SetDynamicResource(TabItem.IconTextColorProperty, "MainBlue");
            TAB3.SetValue(TabItem.IconTextFontFamilyProperty, FindStaticResource("IconsFontFamily"));
            TAB3.SetValue(TabItem.IconTextFontSizeProperty, 30d);
            TAB3.SetDynamicResource(VisualElement.StyleProperty, "TabItemTriggerColor");
            TAB3.SetBinding(TabItem.TapCommandProperty, "TappedExpenseCommand");
            TAB3.SetBinding(TabItem.TextProperty, Translate("StringExpenses"));
            TAB3.SetDynamicResource(TabItem.TextColorProperty, "MainBlue");
            TAB3.Content = new Grid();
            tabs.Tabs.Add(TAB3);

            return tabs;
        }

        /// <summary>
        /// Sits in root row 5 on top of the tab bar. It holds two centred items spaced 50 units
        /// apart.
        /// </summary>
        private FloatingMenu CreateSendMenu()
        {
            var menu = new FloatingMenu();
            Grid.SetRow(menu, 5);
            menu.SetValue(FloatingMenu.CloseButtonTemplateProperty, FindStaticResource("FloatingMenu_CloseButtonControlTemplate"));
            menu.SetValue(TemplatedView.ControlTemplateProperty, FindStaticResource("FloatingMenu_ControlTemplate"));
            menu.SetValue(FloatingMenu.ItemsAlignmentProperty, ItemAlignment.Center);
            menu.SetValue(FloatingMenu.SpacingProperty, 50f);
            // Every menu item is drawn through LoadIconTextTemplate.
            menu.SetValue(FloatingMenu.ItemControlTemplateProperty, new ControlTemplate(LoadIconTextTemplate));

            // The revenue and expense items share the same icon glyph. They differ in background
            // resource (MainBlue or MainGold), font size (11 or 14), bound command and translated
            // caption.
            var revenueItem = new FloatingMenuItem();
            revenueItem.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(20));
            revenueItem.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainBlue");
            revenueItem.SetValue(FloatingMenuItem.FontSizeProperty, 11d);
            revenueItem.SetValue(FloatingMenuItem.IconFontFamilyProperty, FindStaticResource("IconsFontFamily"));
            revenueItem.SetValue(FloatingMenuItem.IconTextProperty, "\uE92F");
            revenueItem.SetBinding(FloatingMenuItem.TapCommandProperty, "TappedRevenueOptionCommand");
            revenueItem.SetBinding(FloatingMenuItem.TextProperty, Translate("StringIncomeSend"));
            menu.Items.Add(revenueItem);

            var expenseItem = new FloatingMenuItem();
            expenseItem.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(20));
            expenseItem.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainGold");
            expenseItem.SetValue(FloatingMenuItem.FontSizeProperty, 14d);
            expenseItem.SetValue(FloatingMenuItem.IconFontFamilyProperty, FindStaticResource("IconsFontFamily"));
            expenseItem.SetValue(FloatingMenuItem.IconTextProperty, "\uE92F");
            expenseItem.SetBinding(FloatingMenuItem.TapCommandProperty, "TappedExpenseOptionCommand");
            expenseItem.SetBinding(FloatingMenuItem.TextProperty, Translate("StringExpensesSend"));
            menu.Items.Add(expenseItem);

            return menu;
        }

        /// <summary>
        /// Checks the page's Resources first, and TryGetValue there also searches the merged
        /// AndroidTabResources. If the key is absent, it falls back to the application's resources.
        /// It returns null when neither has the key or when no Application.Current exists. For
        /// example, a key found in the page dictionary never reaches the application lookup.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Builds a Binding through the translate markup extension, passing a null service
        /// provider. The result is used directly with SetBinding, so the key, such as StringIncome,
        /// is only ever used to build a binding here.
        /// </summary>
        private static Binding Translate(string key)
        {
            return ((IMarkupExtension<Binding>)new TranslateExtension { Key = key }).ProvideValue(null);
        }
    }
}
