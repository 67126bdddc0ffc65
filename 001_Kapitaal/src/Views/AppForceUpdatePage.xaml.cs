/*
 * Full-screen update prompt: the button opens the app download link in the system browser, and the
 * tap gesture closes the whole app instead of going back to it.
 */
using Kapitaal.Service;
using UXDivers.Grial;

namespace Kapitaal.Views;

public partial class AppForceUpdatePage : ContentPage
{
    private readonly IStorageService _storageService;
    public AppForceUpdatePage(IStorageService storageService)
    {
        // Hides the navigation bar, so no title bar or back button appears.
        NavigationPage.SetHasNavigationBar(this, false);
        InitializeComponent();
        _storageService = storageService;

    }

    async void Button_Clicked(System.Object sender, System.EventArgs e)
    {
        try
        {
            // If the browser fails to open, the error is caught and the page stays shown.
            await Browser.Default.OpenAsync("http://store.example/app/APK", BrowserLaunchMode.SystemPreferred);

        }
        catch (Exception)
        {

        }
    }

    void TapGestureRecognizer_Tapped(System.Object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        Application.Current.Quit();
    }
}
