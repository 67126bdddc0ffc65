using Kapitaal.ViewModels;

namespace Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;

/// <summary>
/// Edits the company details handed over under "COMPANYINFO" (route EditCompanyInfo).
/// </summary>
public partial class CompanyInfoEditPage : ContentPageBase
{
    public CompanyInfoEditPage(CompanyInfoEditViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ((CompanyInfoEditViewModel)ViewModel).LoadAsync();
    }
}
