/*
 * Checks whether the device reports internet access; IsInternetAvailable also shows a localized
 * alert and awaits it before returning false, while IsInternetConnected checks silently.
 */
using Kapitaal.ViewModels;

namespace Kapitaal.Helper
{
    public static class ConnectivityHelper
    {
        public static async Task<bool> IsInternetAvailable()
        {
            // Any NetworkAccess value other than Internet, including constrained or local-only
            // access, counts as offline.
            if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
            {
                await BaseViewModel.DialogService.AlertAsync(success => { }, BaseViewModel.Localizer.Localize("NoInternetAlertTitle"), BaseViewModel.Localizer.Localize("CouldNotConnectToServerMessage"), "", "");
                return false;
            }
            return true;
        }


        public static bool IsInternetConnected()
        {
            if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
            {
                return false;
            }
            return true;
        }


    }
}
