using Kapitaal.Services;

namespace Kapitaal;

public partial class App : Application
{
    /// <summary>
    /// Built once and shared; each use of the template calls CreateCheckIndicator, so every badge
    /// gets its own visual tree.
    /// </summary>
    private static readonly DataTemplate CheckIndicatorTemplate = new(CreateCheckIndicator);

    /// <summary>
    /// Every key must be registered before MainPageFactory.Create is called with it, including
    /// "splash", which is created at the end of this constructor.
    /// </summary>
    public App(IAppTheme appTheme, IPreferencesService preferencesService)
    {
        MainPageFactory.RegisterPage("profile", typeof(ProfilePage));
        MainPageFactory.RegisterPage("settings", typeof(SettingsPage));
        MainPageFactory.RegisterPage("about", typeof(AboutPage));
        MainPageFactory.RegisterPage("search", typeof(SearchPage));
        MainPageFactory.RegisterPage("profile_edit", typeof(ProfileEditPage));
        MainPageFactory.RegisterPage("share", typeof(SharePage));
        MainPageFactory.RegisterPage("alert", typeof(AlertPage));
        MainPageFactory.RegisterPage("system_sounds", typeof(SystemSoundsPopup));
        MainPageFactory.RegisterPage("system_sounds_alert", typeof(SystemSoundsAlertPopup));
        MainPageFactory.RegisterPage("splash", typeof(SplashPage));
        MainPageFactory.RegisterPage("editor", typeof(EditorPopup));
        MainPageFactory.RegisterPage("value_picker", typeof(ValuePickerPopup));
        MainPageFactory.RegisterPage("barcode_scanner", typeof(BarcodeScanner));
        MainPageFactory.RegisterPage("invoice_viewer", typeof(InvoiceViewer));
        MainPageFactory.RegisterPage("walkthrough", typeof(WalkthroughPage));

        InitializeComponent();
        MainPage = MainPageFactory.Create("splash");
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Shell.Current is null when the main page is not a Shell, as with the splash page set in
        // the constructor; the title then stays unchanged.
        if (Shell.Current != null)
            Shell.Current.Window.Title = AppInfo.Current.Name + " - " + AppInfo.Current.VersionString;
    }

    /// <summary>
    /// Builds an 18x18 round badge. Corner radius 9 is half of 18, so the grid and the box view
    /// both render as circles, with the icon centred on top.
    /// </summary>
    private static object CreateCheckIndicator()
    {
        var grid = new Grid
        {
            HeightRequest = 18,
            WidthRequest = 18,
            Shadow = new Shadow
            {
                Brush = Brush.Black,
                Opacity = 0.5f
            }
        };
        grid.SetValue(UXDivers.Grial.Effects.CornerRadiusProperty, new CornerRadius(9));
        // Dynamic resources follow theme changes at runtime, so the badge recolours with
        // BasePageColor and AccentColor.
        grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");

        var background = new BoxView
        {
            CornerRadius = new CornerRadius(9),
            HeightRequest = 18,
            WidthRequest = 18,
            Shadow = new Shadow
            {
                Brush = Brush.Black,
                Opacity = 0.4f,
                Radius = 20f
            }
        };
        background.SetDynamicResource(BoxView.ColorProperty, "BasePageColor");
        // Added before the icon so the icon draws above the background.
        grid.Children.Add(background);

        var icon = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontFamily = "GrialIconsFill",
            FontSize = 12,
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "\uE948",
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        icon.SetDynamicResource(Label.TextColorProperty, "AccentColor");
        grid.Children.Add(icon);

        return grid;
    }
}
