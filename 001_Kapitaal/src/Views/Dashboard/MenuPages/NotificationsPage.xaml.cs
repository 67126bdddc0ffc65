/*
 * Page that takes its notifications view model through the constructor and asks it to load data
 * whenever the page appears.
 */
using Kapitaal.Controls;
using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class NotificationsPage : ContentPageBase
{
    public NotificationsPage(NotificationsPageViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // This runs on every appearance, so the loading repeats each time the page is shown again.
        await ((NotificationsPageViewModel)ViewModel).LoadAsync();

    }
}
