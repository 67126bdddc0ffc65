/*
 * Handles the second step of password recovery. It sends the email again, together with the
 * confirmation code and new password, in the same ForgotRequest type, and on Data "103" returns to
 * the root page of the navigation stack. Init has to be called before Verify runs, to replace the
 * constructor's fixed email with the one from the first step.
 */
using System.Net;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.ServiceHandlers;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;

namespace Kapitaal.ViewModels.Startup;

public partial class ForgotPageWithCodeViewModel : BaseViewModel
{
    [ObservableProperty] private string code;
    [ObservableProperty] private string email;
    [ObservableProperty] private string password;
    private readonly IMediator _mediator;

    public ForgotPageWithCodeViewModel(IMediator mediator)
    {
        _mediator = mediator;
        Email = "info@company.example";
    }

    [RelayCommand]
    private async Task Verify()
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
                    Email = Email,
                    ConfirmCode = Code,
                    NewPassword = Password
                }));

                // A non-OK status, Data other than "103", or a caught exception all end the
                // command silently, leaving the user on this page.
                if (response.Status != HttpStatusCode.OK)
                    return;
                if (response.Data == "103")
                {
                    await App.PopToRootAsync();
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
    private async Task GoBack()
    {
        await App.PopAsync();
    }

    /// <summary>
    /// Overwrites the fixed default email set in the constructor.
    /// </summary>
    internal void Init(string email)
    {
        Email = email;
        
    }
}
