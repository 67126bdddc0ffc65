using BookkeepingServer;
using Kapitaal.ViewModels.Dashboard;
using Kapitaal.Views.Dashboard;
using Kapitaal.Views.Dashboard.Tabs_Control;
using MauiHost;
using Microsoft.Maui.Controls;
using UXDivers.Grial;

namespace Kapitaal.Tests;

public class DashboardTests
{
    [Fact]
    public async Task DashboardShowsTheServersYearTotalsAndItsTabsAndMenuOpenThePages()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = Assert.IsType<MainDashBoardPage>(host.CurrentPage);
        var vm = (MainDashBoardPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.IsDataLoaded);

        var year = DateTime.Today.Year;
        var dash = Books.Dash(host.Server.State.Users[0], year);
        Assert.Equal(DeviceHost.Run(() => new[] { dash.Total_Sell, dash.Total_Buy, dash.TAX, dash.OPEN_INVO }.Select(a => "€ " + a.ToString("N2"))),
            vm.CardViews.Select(c => c.Amount));
        Assert.Equal(new[] { "Omzet", "Uitgaven", "BTW", "Openstaande facturen" }, vm.CardViews.Select(c => c.Lable));
        Assert.Equal(new[] { "Omzet analyse", "Uitgaven analyse" }, vm.ChartPages.Select(c => c.Title));

        // The second pill shows last year, which holds no bookings.
        var pills = Find<FloatingMenuItem>(page).ToList();
        DeviceHost.Run(() => pills[1].TapCommand.Execute(null));
        await host.WaitUntilAsync(() => vm.IsDataLoaded && vm.CardViews[0].Year == (year - 1).ToString());
        Assert.Equal(DeviceHost.Run(() => "€ " + 0m.ToString("N2")), vm.CardViews[0].Amount);
        Assert.Equal(vm.ButtonTextColor1, vm.ButtonTextColor3);
        Assert.NotEqual(vm.ButtonTextColor1, vm.ButtonTextColor2);

        // The Expenses tab opens the expense list.
        DeviceHost.Run(() => Find<TabItem>(page).Last().TapCommand.Execute(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ExpensePage p && p.FindByName<Label>("ExpenseLabel").IsVisible);
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));

        // The send menu's expense item opens AddExpense, which asks for the document first.
        DeviceHost.Run(() => pills[5].TapCommand.Execute(null));
        await host.WaitUntilAsync(() => host.CurrentPage is Kapitaal.Cells.ActionsPage);
        Assert.IsType<AddExpense>(DeviceHost.Run(() => Shell.Current.Navigation.NavigationStack[^1]));
    }

    static IEnumerable<T> Find<T>(Element root) => DeviceHost.Run(() => root.GetVisualTreeDescendants().OfType<T>().ToList());
}
