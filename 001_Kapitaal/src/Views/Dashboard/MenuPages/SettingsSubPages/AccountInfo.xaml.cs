/*
 * Settings page that passes its view model to the base class, sets the selected language once when
 * constructed, and reloads the data each time it appears.
 */
using Kapitaal.ViewModels.Dashboard;
using Kapitaal.Cells;
using Kapitaal.Controls;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.Services;
using Mopups.Services;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;

public partial class AccountInfo : ContentPageBase
{
    public AccountInfo(AccountInfoViewModel vm) : base(vm)
    {
        InitializeComponent();
        ((AccountInfoViewModel)ViewModel).SetSelectedLanguge();
    }
    protected override async void OnAppearing()
    {
        base.OnAppearing();
       // Runs on every appearance, so returning to this page refreshes its data.
       await ((AccountInfoViewModel)ViewModel).LoadAsync();
    }

}
