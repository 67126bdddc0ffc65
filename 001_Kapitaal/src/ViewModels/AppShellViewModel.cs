using System.Collections.ObjectModel;
using Kapitaal.Models;
using Kapitaal.Views;
using Kapitaal.Views.Dashboard;
using Kapitaal.Views.Dashboard.MenuPages;

namespace Kapitaal.ViewModels;

/// <summary>
/// The flyout menu: one entry per page, opened on top of the dashboard.
/// </summary>
public partial class AppShellViewModel : BaseViewModel
{
    public ObservableCollection<MainMenuItems> MenuItems { get; }

    public AppShellViewModel()
    {
        MenuItems = new ObservableCollection<MainMenuItems>
        {
            Entry("Home", "AppShellHomeString", typeof(MainDashBoardPage)),
            Entry("Tax", "AppShellTaxString", typeof(VatPage)),
            Entry("Bank", "AppShellBankString", typeof(BankPage)),
            Entry("Invoice", "AppShellInvoiceString", typeof(InvoicePage)),
            Entry("Relation", "AppShellRelationString", typeof(MessageboxPage)),
            Entry("Subscriptions", "AppShellSubscriptionsString", typeof(SubscriptionPage)),
            Entry("Notifications", "AppShellNotificationsString", typeof(NotificationsPage)),
            Entry("Link", "AppShelLinkString", typeof(LinkLibraryPage)),
            Entry("Chat", "AppShellChatString", typeof(ChatPage)),
            Entry("Report", "AppShellReportString", typeof(ReportPage)),
            Entry("Settings", "AppShellSettingsString", typeof(SettingsPage)),
        };
    }

    private MainMenuItems Entry(string type, string titleKey, Type page) =>
        new(MenuItems?.Count ?? 0, Localizer.Localize(titleKey), new Thickness(0), null, page) { Type = type };

    [RelayCommand]
    private async Task OpenPage(MainMenuItems item)
    {
        Shell.Current.FlyoutIsPresented = false;
        if (item.CreatorPage == typeof(MainDashBoardPage))
            await Shell.Current.Navigation.PopToRootAsync();
        else
            await Shell.Current.GoToAsync(item.CreatorPage.Name);
    }
}
