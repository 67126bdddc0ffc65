/*
 * Collects the old, new and confirmed password and keeps IsButtonEnabled in step with whether all
 * three are filled. On save it sends the old and new passwords with the stored token to
 * ApiManager.USER_Reset_Password and reports each outcome in an alert. Each setter raises its
 * change notification and then calls Validate, and the save command's can-execute check calls
 * Validate as well.
 */
using System.Net;
using System.Windows.Input;

namespace Kapitaal.ViewModels.Startup;

public partial class ChangePasswordPageViewModel : BaseViewModel
{
    private string _confirmPassword;
    /// <summary>
    /// Only Validate sets this; it is true when all three password fields are non-empty.
    /// </summary>
    [ObservableProperty] private bool isButtonEnabled;
    private string _newPassword;
    private string _oldPassword;

    [RelayCommand]
    private async Task CloseKeyboard()
    {
        KeyboardHelper.HideKeyboard();
    }
    public ChangePasswordPageViewModel()
    {
    }

    public string OldPassword
    {
        get => _oldPassword;
        set
        {
            _oldPassword = value;
            OnPropertyChanged(nameof(OldPassword)); 
            Validate();
        }
    }

    public string NewPassword
    {
        get => _newPassword;
        set
        {
            _newPassword = value;
            OnPropertyChanged(nameof(NewPassword));
            Validate();
        }
    }
    public string ConfirmPassword
    {
        get => _confirmPassword;
        set
        {
            _confirmPassword = value;
            OnPropertyChanged(nameof(ConfirmPassword));
            Validate();
        }
    }

    /// <summary>
    /// The getter builds a new Command on each read. Its can-execute check also updates
    /// IsButtonEnabled as a side effect.
    /// </summary>
    public ICommand SaveCommand =>
        new Command(a => SaveCommandExecuted(a), _ => Validate());

    async void SaveCommandExecuted(object item)
    {
        // The confirmation must equal the new password exactly, as it is sent as typed.
        if(NewPassword != ConfirmPassword)
        {
            
            await DialogService.AlertAsync(async (isClose) =>
            {
            }, Localizer.Localize("AlertText"),Localizer.Localize("ChangePasswordPagePasswordDoesNotMatchedMessage") , "", "");
            return;
        }
        
        // This is reached when both passwords match, including when both are null or empty.
        // Validate then stops the save with no message if any field is empty.
        if (!Validate()) return;

        try
        {
            // Reads the Token storage value, falling back to an empty string when none is stored.
            var token = StorageService.GetValue<string>("Token", "");
            var responce = await ApiManager.USER_Reset_Password(token, OldPassword, NewPassword);

            // Any status other than 200 OK shows the generic change-password error and stays on
            // the page.
            if (responce.Status != HttpStatusCode.OK)
            {
                await DialogService.AlertAsync(async (isClose) =>
                {
                }, Localizer.Localize("AlertText"),Localizer.Localize("ChangePasswordErrorMessage") , "", "");
                return;
            }
            // Navigation back to the previous page happens only after the user closes the success
            // alert.
            await DialogService.AlertAsync(async (isClose) =>
            {
                await Shell.Current.GoToAsync("..");
            }, Localizer.Localize("AlertText"),Localizer.Localize("ChangePasswordSuccessMessage") , "", "");
        }
        catch (Exception e)
        {
            // The exception message is passed to Localizer.Localize as a key.
            await DialogService.AlertAsync(async (isClose) =>
            {
            }, Localizer.Localize("AlertText"), Localizer.Localize(e.Message), "", "");
        }
       
    }

    private bool Validate()
    {

        IsButtonEnabled = !string.IsNullOrEmpty(OldPassword) && !string.IsNullOrEmpty(NewPassword)
                    &&!string.IsNullOrEmpty(ConfirmPassword);

        return IsButtonEnabled;
    }
}
