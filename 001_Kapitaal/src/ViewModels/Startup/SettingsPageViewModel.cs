using Kapitaal.Models;
using Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;

namespace Kapitaal.ViewModels.Startup;

/// <summary>
/// The settings list: one entry per settings page, each opening its route. The list is fixed, so
/// the "API" call just hands out the entries.
/// </summary>
public partial class SettingsPageViewModel : ListViewModelBase<PagedApiResponse<SettingsItems>, SettingsItems>
{
    protected override Func<Task<PagedApiResponse<SettingsItems>>> ApiManagerMethod => () => Task.FromResult(new PagedApiResponse<SettingsItems>
    {
        Result = new List<SettingsItems>
        {
            new() { LableMenuIcon = "\uea22", LableMenu = Localizer.Localize("MyAccountPageTitle"), Route = nameof(AccountInfo) },
            new() { LableMenuIcon = "\ue97f", LableMenu = Localizer.Localize("CompanyInfoPageTitle"), Route = nameof(CompanyInfoPage) },
        }
    });

    [RelayCommand]
    async Task SettingsSelected(SettingsItems item)
    {
        await BlockUserInputAndExecute(() => Shell.Current.GoToAsync(item.Route));
    }
}
