using Microsoft.Maui.Controls.PlatformConfiguration;
using static Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace Kapitaal.Views.Dashboard.Tabs_Control;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddRevenue
{
    public AddRevenue()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        // Matches the XAML attributes; the toolbar's Back frame bound to BackCommand replaces the
        // hidden navigation bar, so keep both in step.
        NavigationPage.SetHasBackButton(this,false);
        NavigationPage.SetHasNavigationBar(this,false);
   
    }

    private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
    {
    }
}
