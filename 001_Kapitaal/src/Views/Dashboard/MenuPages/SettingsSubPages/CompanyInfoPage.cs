using Kapitaal.ViewModels.Dashboard;

namespace Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;

/// <summary>
/// Shows the company details; the view model loads them on every appearance it is not loaded.
/// </summary>
public partial class CompanyInfoPage : ContentPageBase
{
    public CompanyInfoPage(CompanyInfoViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ((CompanyInfoViewModel)ViewModel).LoadAsync();
    }
}
