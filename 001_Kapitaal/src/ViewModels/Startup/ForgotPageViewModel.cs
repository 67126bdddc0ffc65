/*
 * Handles the first step of password recovery. It sends the entered email as a ForgotRequest
 * through MediatR and, when the reply's Data is "101", opens ForgotPageWithCode for that email.
 * Email starts with a fixed value set in the constructor.
 */
using System.Net;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;

namespace Kapitaal.ViewModels.Startup;

public partial class ForgotPageViewModel : BaseViewModel
{
    private readonly IMediator _mediator;
    [ObservableProperty] private string email;

    public ForgotPageViewModel(IMediator mediator)
    {
        _mediator = mediator;
        Email = "info@company.example";
    }

    [RelayCommand]
    private async Task Forgot()
    {
        await BlockUserInputAndExecute(async () =>
        {
            try
            {
                // Stops quietly when ConnectivityHelper reports no internet.
                if (!await ConnectivityHelper.IsInternetAvailable())
                    return;

                var response = await _mediator.Send(new ForgotRequest(new ForgotPassword
                {
                    Email = Email
                }));

                // A non-OK status, any Data other than "101", or a caught exception all end the
                // command without a message, so the user stays on this page.
                if (response.Status != HttpStatusCode.OK)
                    return;
                if (response.Data == "101")
                {
                    // The next page is resolved from the service container and given the email
                    // before it is pushed.
                    var forgotPageWithCode = ServiceHelper.Current.GetService<ForgotPageWithCode>();
                    forgotPageWithCode.init(Email);
                    await App.PushAsync(forgotPageWithCode);
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
            }
        });
    }

    [RelayCommand]
    private async Task CloseKeyboard()
    {
        KeyboardHelper.HideKeyboard();
    }

    [RelayCommand]
    private async Task GoBack()
    {
        await App.PopAsync();
    }
}
