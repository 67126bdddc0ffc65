/*
 * View model for a four-digit PIN screen. Each digit is bound as its own string and checked in
 * order against CorrectPin, and VerificationState advances from FirstEntry to SecondEntry only on
 * a match. Wrong tries are counted up to a limit, after which an alert is shown and the counter
 * restarts. It also sends device and app details to ApiManager as JSON, and it has helpers that
 * set IsBusy and the loading message together.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Diagnostics.CodeAnalysis;
using Kapitaal.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using System.Globalization;

namespace Kapitaal.ViewModels.Startup;

public partial class PinCodeViewModel : BaseViewModel
{
    /// <summary>
    /// When IncorrectAttempts reaches this value, the alert is shown and the counter goes back to
    /// zero. For example, the third wrong try triggers it and the fourth counts as one.
    /// </summary>
    private const int MaxIncorrectAttempts = 3;

    [ObservableProperty]
    bool isResetPinButtonVisible;

    [ObservableProperty]
    string firstPin;

    [ObservableProperty]
    string secondPin;

    [ObservableProperty]
    string thirdPin;

    [ObservableProperty]

    string forthPin;

    [ObservableProperty]
    string correctPin;

    [ObservableProperty]
    int incorrectAttempts;

    [ObservableProperty]
    private PinVerificationState verificationState;


    public PinCodeViewModel()
    {
        // The reset button shows only when a non-empty value is stored under "Pin". The empty
        // default counts as no saved PIN.
        if (!string.IsNullOrEmpty(StorageService.GetValue("Pin", defaultValue: "")))
        {
            IsResetPinButtonVisible = true;
        }
    }

    [RelayCommand]

    async Task ForgetPinCode()
    {
        // Removes both the stored token and the PIN, then makes the login page from the service
        // container the main page.
        await BlockUserInputAndExecute(async () =>
        {
            StorageService.ClearKeyValuePairAsync("Token");
            StorageService.ClearKeyValuePairAsync("Pin");
            App.SetNavigationPageMainPage(ServiceHelper.Current.GetService<LoginPage>());
        });
    }

    public void SaveFirstEntry()
    {
        // Any mismatch, including a partly right PIN, sets the state back to FirstEntry.
        if (this.VerifyPin())
        {
            VerificationState = PinVerificationState.SecondEntry;
            return;
        }
        VerificationState = PinVerificationState.FirstEntry;
    }

    public bool VerifyPin()
    {
        // Compares one digit at a time, so CorrectPin needs at least four characters and anything
        // past the fourth is ignored. For example, with CorrectPin "1234", the digits "1", "2",
        // "3", "4" return true, and "1", "2", "3", "5" return false.
        if (FirstPin == CorrectPin[0].ToString())
        {
            if (SecondPin == CorrectPin[1].ToString())
            {
                if (ThirdPin == CorrectPin[2].ToString())
                {
                    if (ForthPin == CorrectPin[3].ToString())
                        return true;
                }
            }
        }
        return false;
    }
    public void showLoader()
    {
        LoadingMessage = Localizer.Localize("CustomIndicatorLoadingText");
        IsBusy = true;
    }

    public void HideLoader()
    {
        IsBusy = false;
        LoadingMessage = string.Empty;
    }

    public async Task send_dev_info()
    {
        try
        {
            // Any exception from building or posting the request is caught and discarded, so
            // callers never see a failure.
            var req = this.GetDeviceInfo();

            await ApiManager.POST_DEV_INFO(req);

        }
        catch (Exception)
        {

        }
    }

    private REQ GetDeviceInfo()
    {
        // The stored token is used as the user id in both UID and COLOM. It is an empty string
        // when nothing is stored.
        string userID = StorageService.GetValue("Token", "");

        var req = new REQ() { UID = userID };

        // WHERE carries the device, screen, language and app details as one indented JSON string.
        req.WHERE = JsonConvert.SerializeObject(new
        {
            manufacturer = DeviceInfo.Manufacturer,
            model = DeviceInfo.Model,
            deviceType = DeviceInfo.DeviceType,
            idiom = DeviceInfo.Idiom.ToString(),
            osVersion = $"{DeviceInfo.Version.Major}.{DeviceInfo.Version.Minor}.{DeviceInfo.Version.Build}",
            platform = DeviceInfo.Platform.ToString(),
            screenSize = new
            {
                width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density,
                height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density,
                density = DeviceDisplay.MainDisplayInfo.Density,
                orientation = DeviceDisplay.MainDisplayInfo.Orientation
            },

            languageDisplayName = CultureInfo.CurrentUICulture.DisplayName, // For example: "English (United States)"
            languageName = CultureInfo.CurrentUICulture.Name, // For example: "en-US"

            appDetail = new
            {
                appName = AppInfo.Name,
                packageName = AppInfo.PackageName,
                appVersion = new
                {
                    Major = AppInfo.Version.Major,
                    Minor = AppInfo.Version.Minor,
                    Build = AppInfo.Version.Build,
                    Revision = AppInfo.Version.Revision,
                }
            }
        }, Newtonsoft.Json.Formatting.Indented);

        req.COLOM = JsonConvert.SerializeObject(new { Id = userID }, Newtonsoft.Json.Formatting.Indented);

        return req;
    }

    public void ResetVerificationState()
    {
        VerificationState = PinVerificationState.FirstEntry;
    }

    /// <summary>
    /// Because this is async void, callers cannot await it. The alert, counter reset and sign-out
    /// can finish after the call has returned.
    /// </summary>
    public async void IncrementIncorrectAttempts()
    {

        IncorrectAttempts++;
        if (IncorrectAttempts >= MaxIncorrectAttempts)
        {
            // The alert callback does nothing. The method still waits for the alert before it
            // resets the counter.
            await DialogService.AlertAsync((isYes) =>
            {

            }, Localizer.Localize("PinCodePageViewModelTooManyIncorrectString"), Localizer.Localize("PinCodePageViewModelPleaseResetYourPinCodeString"), "", "");

            IncorrectAttempts = 0;
            // A page checking a stored PIN (the one that offers its reset) signs out after three
            // wrong entries; a page setting a new PIN does not.
            if (IsResetPinButtonVisible)
                await ForgetPinCode();
        }
    }
    public bool AreAllDigitsEntered
    {
        get
        {
            // True only when all four digit strings are non-null and non-empty. It does not check
            // that they are digits.
            return !string.IsNullOrEmpty(FirstPin) && !string.IsNullOrEmpty(SecondPin) &&
                   !string.IsNullOrEmpty(ThirdPin) && !string.IsNullOrEmpty(ForthPin);
        }
    }
}
