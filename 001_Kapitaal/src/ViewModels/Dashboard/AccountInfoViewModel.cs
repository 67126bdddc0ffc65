using System.Collections.ObjectModel;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels.Startup;
using Kapitaal.Views.Popups;
using Kapitaal.Views.Startup;

namespace Kapitaal.ViewModels.Dashboard;

/// <summary>
/// The account page: the signed-in user's name and e-mail, the company logo (change or remove it
/// through LogoOptionsPopup), the security entries and logout.
/// </summary>
public partial class AccountInfoViewModel : BaseViewModel
{
    [ObservableProperty]
    ImageSource companyLogo;

    [ObservableProperty]
    string userName;

    [ObservableProperty]
    string email;

    public ObservableCollection<SecurityItems> Items { get; } = new();

    /// <summary>
    /// Builds the security entries with the texts of the app's language.
    /// </summary>
    public void SetSelectedLanguge()
    {
        Items.Clear();
        Items.Add(new SecurityItems { SecurityLabelIcon = "\ue9b0", SecurityLabel = Localizer.Localize("ChangePasswordChangeYourPasswordText"), SecurityLabelArrow = "\ue911", Route = nameof(ChangePasswordPage) });
        Items.Add(new SecurityItems { SecurityLabelIcon = "\ue9b0", SecurityLabel = Localizer.Localize("AccountInfoPageChangePinText"), SecurityLabelArrow = "\ue911", Route = nameof(PinCode) });
    }

    /// <summary>
    /// Loads the user and the logo once until IsLoaded is cleared; a failed load is tried again on
    /// the next appearance.
    /// </summary>
    public async Task LoadAsync()
    {
        if (IsLoaded)
            return;
        IsLoaded = true;
        IsBusy = true;
        try
        {
            var token = StorageService.GetValue<string>("Token", "");
            User_Info ??= await ApiManager.USER_DATA(new REQ { UID = token });
            UserName = User_Info.NAME;
            Email = User_Info.EMAIL;
            ShowLogo((await ApiManager.GET_FILE_LOGO(new INPUT { UID = token })).FILE_CONTENT);
        }
        catch (Exception)
        {
            IsLoaded = false;
        }
        finally
        {
            IsBusy = false;
        }
    }

    void ShowLogo(byte[] bytes)
    {
        CompanyLogo = bytes is { Length: > 0 } ? ImageSource.FromStream(() => new MemoryStream(bytes)) : null;
    }

    [RelayCommand]
    async Task LogoTapped()
    {
        await Application.Current.MainPage.Navigation.PushModalAsync(new LogoOptionsPopup(OnLogoOptionSelected));
    }

    /// <summary>
    /// Option 1 picks a picture from the device and uploads it, option 2 removes the logo.
    /// </summary>
    async void OnLogoOptionSelected(string action, int actionId)
    {
        await BlockUserInputAndExecute(async () =>
        {
            try
            {
                if (actionId == 1)
                {
                    var file = await MediaService.PickPhotoAsync();
                    if (file?.Bytes != null)
                        await SaveLogoAsync(file);
                }
                else if (actionId == 2 && await ApiManager.DELETE_LOGO(new INPUT { UID = StorageService.GetValue<string>("Token", "") }))
                {
                    ShowLogo(null);
                }
            }
            catch (Exception)
            {
            }
        });
    }

    /// <summary>
    /// Sends the picked picture as the company logo and shows what the server stored.
    /// </summary>
    async Task SaveLogoAsync(MediaFileResult file)
    {
        var saved = await ApiManager.POST_LOGO(new INPUT { UID = StorageService.GetValue<string>("Token", ""), FILE_NA = file.FileName, FILE_CONTENT = file.Bytes });
        if (saved?.FILE_CONTENT != null)
            ShowLogo(saved.FILE_CONTENT);
    }

    /// <summary>
    /// Opens the entry's page with its back button. The PIN page, made anew with its own view model,
    /// starts at the first entry, so the PIN is typed twice and stored.
    /// </summary>
    [RelayCommand]
    async Task Security(SecurityItems item)
    {
        await Shell.Current.GoToAsync(item.Route, new Dictionary<string, object> { { "ShowBackButton", true } });
    }

    [RelayCommand]
    void Logout()
    {
        StorageService.ClearKeyValuePairAsync("Token");
        StorageService.ClearKeyValuePairAsync("Pin");
        App.SetNavigationPageMainPage(ServiceHelper.Current.GetService<LoginPage>());
    }
}
