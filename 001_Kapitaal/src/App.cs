/*
 * On startup, shows AppForceUpdatePage as the main page when UPDATE_CHEEK returns true, otherwise
 * runs normal base startup; any exception is only written to the console.
 */
using Kapitaal.ViewModels;
using Kapitaal.Views;

namespace Kapitaal;

public partial class App
{
    internal static int IOSAppForceUpdateVersion = 1;
    internal static int AndroidAppForceUpdateVersion = 1;

    async protected override void OnStart()
    {
        try
        {
            if (BaseViewModel.ApiManager.UPDATE_CHEEK() == true)
            {
                SetNavigationPageMainPage(ServiceHelper.GetService<AppForceUpdatePage>()!);
                // Returning here skips base.OnStart, so normal startup never runs behind the
                // update page.
                return;
            }
            base.OnStart();
        }
        catch(Exception e1)
        {
            Console.WriteLine($"Error in OnStart: {e1.Message}");
        }
    }
}
