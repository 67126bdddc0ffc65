using System.Net;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Views.Startup;
using Microsoft.Extensions.DependencyInjection;

namespace Kapitaal.ViewModels.Startup;

public partial class LoginPageViewModel : BaseViewModel
{
    private readonly IMediator _mediator;

    [ObservableProperty] private string email;
    [ObservableProperty] private string password;
    [ObservableProperty] private bool areTermsAndConditionsChecked;
    [ObservableProperty] private bool isPrivacyChecked;

    public LoginPageViewModel(IMediator mediator)
    {
        _mediator = mediator;
    }

    /// <summary>
    /// Runs on every appearance of the login page; the typed fields and check boxes are kept.
    /// </summary>
    public void LoadViewModel()
    {
        LoadingMessage = Localizer.Localize("CustomIndicatorLoadingText");
    }

    /// <summary>
    /// Signing in needs both agreements (terms and privacy). The server's token is stored and the
    /// PIN page opens to set a new PIN.
    /// </summary>
    [RelayCommand]
    private async Task Login()
    {
        await BlockUserInputAndExecute(async () =>
        {
            if (!AreTermsAndConditionsChecked || !IsPrivacyChecked)
            {
                await DialogService.AlertAsync(_ => { }, Localizer.Localize("AlertText"), Localizer.Localize("LoginAcceptTermsMessage"), "", "");
                return;
            }
            if (!await ConnectivityHelper.IsInternetAvailable())
                return;

            var response = await _mediator.Send(new LoginRequest(new USER { EMAIL = Email, PASSWORD = Password }));
            if (response.Status != HttpStatusCode.OK || string.IsNullOrEmpty(response.Data))
            {
                await DialogService.AlertAsync(_ => { }, Localizer.Localize("StringError"), Localizer.Localize("LoginErrorMessage"), "", "");
                return;
            }

            StorageService.SaveKeyValuePairAsync("Token", response.Data);
            var pinCode = ServiceHelper.Current.GetService<PinCode>();
            pinCode.firstLogin = true;
            pinCode.Init();
            App.SetNavigationPageMainPage(pinCode);
        });
    }

    [RelayCommand]
    private async Task Forgot()
    {
        await App.PushAsync(ServiceHelper.Current.GetService<ForgotPage>());
    }

    [RelayCommand]
    private void CloseKeyboard()
    {
        KeyboardHelper.HideKeyboard();
    }
}
