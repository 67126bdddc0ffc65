using CommunityToolkit.Mvvm.Input;
using Kapitaal.Helper;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.ViewModels.Popups;
using Kapitaal.Views;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Views.Popups;
using MauiHost;
using Mopups.Pages;
using Mopups.Services;

namespace Kapitaal.Tests;

/// <summary>The lists the menu opens: bank, VAT, subscriptions, notifications, link library.</summary>
public class ListsTests
{
    static PopupPage TopPopup => DeviceHost.Run(() => MopupService.Instance.PopupStack.LastOrDefault());

    static string Text(PopupPage popup, string name) => DeviceHost.Run(() => popup.FindByName<Label>(name).Text);

    static Task Answer(bool yes) => DeviceHost.RunAsync(() =>
    {
        var vm = (ConfirmationPopupViewModel)TopPopup.BindingContext;
        return (yes ? vm.YesCommand : vm.NoCommand).ExecuteAsync(null);
    });

    static Task Run(IAsyncRelayCommand command, object param = null) => DeviceHost.RunAsync(() => command.ExecuteAsync(param));

    [Fact]
    public async Task BankShowsEachAccountWithItsTransactionsDetailsAndLinks()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = (BankPageViewModel)(await host.OpenMenuAsync<BankPage>("Bank")).BindingContext;
        var transactions = vm.TransactionViewModel;
        await host.WaitUntilAsync(() => transactions.Items.Count > 0);

        // The second account is linked on this first visit (FIRST_LOGIN_PONTO).
        Assert.Equal(["Betaalbank", "Spaarbank"], vm.Items.Select(b => b.BANK_NAME));
        Assert.False(vm.Show_btn);
        Assert.Equal(["t-301", "t-302", "t-303"], transactions.Items.Select(t => t.transactionId));

        // Swiping the carousel sets the selected account.
        DeviceHost.Run(() => vm.SelectedBank = vm.Items[1]);
        await host.WaitUntilAsync(() => transactions.Items.FirstOrDefault()?.transactionId == "t-311");
        Assert.Equal(["t-311", "t-312"], transactions.Items.Select(t => t.transactionId));

        var row = transactions.Items[0];
        await Run(transactions.ItemTappedCommand, row);
        Assert.Equal(row.DATE.ToString("dd/MM/yyyy"), Text(TopPopup, "HeaderLabel"));
        Assert.Contains("J. de Vries", Text(TopPopup, "MessageLabel"));

        await Run(vm.OpenLinkBroswerCommand);
        var link = $"{host.Server.BaseAddress.ToString().TrimEnd('/')}/Pages/bank.html?state={host.Server.State.Users[0].Values["STATE_ID"]}";
        Assert.Equal(link, DeviceHost.OpenedUris.Single().ToString());

        // The card's link button opens that account's connection page.
        await DeviceHost.RunAsync(() => ((IAsyncRelayCommand)vm.Items[0].BankLinkActionCommand).ExecuteAsync(null));
        Assert.Equal([link, link], DeviceHost.OpenedUris.Select(u => u.ToString()));
    }

    [Fact]
    public async Task BankCardShowsTheBalanceInEurosAfterTheDateHelpersSetTheirCulture()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = await host.OpenMenuAsync<BankPage>("Bank");
        var vm = (BankPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 2);

        var balance = DeviceHost.Run(() =>
        {
            DateUt.GOOD_DATE_CONFIG();
            var card = (View)page.GetVisualTreeDescendants().OfType<CarouselView>().Single().ItemTemplate.CreateContent();
            card.BindingContext = vm.Items[0];
            return card.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).ToList();
        });
        Assert.Contains("€ 4,520.35", balance);
    }

    [Fact]
    public async Task VatListsReturnsWithThePendingQuarterConfirmsItAndOpensAReturn()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = (VatPageViewModel)(await host.OpenMenuAsync<VatPage>("Tax")).BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 3);

        var today = DateTime.Today;
        var previous = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1).AddDays(-1);
        var pending = vm.Items[0];
        Assert.Equal(("New", "-1", ((previous.Month + 2) / 3).ToString()), (pending.ID, pending.STATUS, pending.QUART));
        Assert.Equal(["82", "81"], vm.Items.Skip(1).Select(i => i.ID));

        await Run(vm.OpenPdfCommand, pending);
        Assert.Equal("Wil je je kwartaalcijfers bevestigen?", ((ConfirmationPopupViewModel)TopPopup.BindingContext).Message);
        await Answer(yes: true);
        await host.PopupAsync<AlertPopup>();
        Assert.Equal(host.Text("CreateVatSuccessMessage"), Text(TopPopup, "MessageLabel"));
        Assert.Equal("1", vm.Items[0].STATUS);
        var user = host.Server.State.Users[0];
        Assert.Equal(3, user.VatReturns.Count);
        Assert.DoesNotContain(user.Tasks, t => t.TYPE == 6);
        await DeviceHost.RunAsync(() => MopupService.Instance.PopAsync());

        await Run(vm.OpenPdfCommand, vm.Items.Single(i => i.ID == "81"));
        await host.WaitUntilAsync(() => host.CurrentPage is PdfPage);
        var pdf = DeviceHost.Run(() => ((MemoryStream)host.CurrentPage.FindByName<Controls.PdfView>("PDF_VIEW").PdfStream).ToArray());
        Assert.Equal(user.Files["ANGV/BTW-Q3-81"], pdf);

        // Back on the page the list is the server's again: the confirmed quarter is its return; a refresh loads it once.
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));
        await host.WaitUntilAsync(() => host.CurrentPage is VatPage && !vm.IsBusy && vm.Items[0].ID != "New");
        await Run(vm.RefreshCommand);
        await host.WaitUntilAsync(() => !vm.IsBusy && !vm.IsRefreshing);
        Assert.Equal([user.VatReturns[^1].ID, "82", "81"], vm.Items.Select(i => i.ID));
    }

    [Fact]
    public async Task VatConfirmationIsStoppedByAnOpenInvoiceOfThePreviousQuarter()
    {
        await using var host = await AppHost.StartInShellAsync();
        var user = host.Server.State.Users[0];
        var today = DateTime.Today;
        lock (host.Server.State)
            user.Invoices.Single(i => i.Status == "1").CreatedAt = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1).AddDays(-1);
        var vm = (VatPageViewModel)(await host.OpenMenuAsync<VatPage>("Tax")).BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 3);

        await Run(vm.OpenPdfCommand, vm.Items[0]);
        await Answer(yes: true);
        await host.WaitUntilAsync(() => ((ConfirmationPopupViewModel)TopPopup?.BindingContext)?.Message?.StartsWith("er is een onverwerkte factuur") == true);
        await Answer(yes: true);
        await host.WaitUntilAsync(() => host.CurrentPage is InvoicePage);
        Assert.Equal(2, user.VatReturns.Count);
        Assert.Equal("-1", vm.Items[0].STATUS);
    }

    [Fact]
    public async Task VatConfirmationThatCannotReachTheServerSaysSoAndKeepsTheQuarterOpen()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = (VatPageViewModel)(await host.OpenMenuAsync<VatPage>("Tax")).BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 3);

        await host.Server.StopAsync();
        await Run(vm.OpenPdfCommand, vm.Items[0]);
        await Answer(yes: true);
        await host.PopupAsync<AlertPopup>();
        Assert.Equal(host.Text("CreateVatErrorMessage"), Text(TopPopup, "MessageLabel"));
        Assert.Equal("-1", vm.Items[0].STATUS);
    }

    [Fact]
    public async Task VatListKeepsItsRowsWhenTheNextPageLoadsAndMarksAStaleServerRow()
    {
        await using var host = await AppHost.StartInShellAsync();
        var user = host.Server.State.Users[0];
        lock (host.Server.State)
        {
            user.Tasks.Clear();
            user.VatReturns.Add(new BookkeepingServer.Data.ANG_ITEM { ID = "83", QUART = "1", STATUS = "-1", DATE = "01-01-2000", OUR_REF = "BTW-Q1-83" });
        }
        var vm = (VatPageViewModel)(await host.OpenMenuAsync<VatPage>("Tax")).BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 3 && !vm.IsBusy);
        Assert.Equal("1", vm.Items.Single(i => i.ID == "83").STATUS);
        Assert.Equal(vm.Items, vm.AllItems);

        // The list asks for the next page when its end shows.
        await Run(vm.LoadMoreItemsCommand);
        await host.WaitUntilAsync(() => !vm.IsBusy);
        Assert.Equal(["82", "81", "83"], vm.Items.Select(i => i.ID));
        Assert.False(vm.HasMoreData);
    }

    [Fact]
    public async Task SubscriptionsShowPaymentsWithTheirInvoiceAndPayLink()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = (SubscriptionsPageViewModel)(await host.OpenMenuAsync<SubscriptionPage>("Subscriptions")).BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 3);
        Assert.Equal(["Betalen", "Ontvangen", "Betaald"], vm.Items.Select(p => p.T_STATUS));

        await Run(vm.OpenPayLinkCommand, vm.Items[0]);
        Assert.EndsWith("/Pages/pay.html?id=33&amount=89.85", DeviceHost.OpenedUris.Single().ToString());

        // A paid one's badge opens its invoice.
        await Run(vm.OpenPayLinkCommand, vm.Items[2]);
        await host.WaitUntilAsync(() => host.CurrentPage is PdfPage);
        var pdf = DeviceHost.Run(() => ((MemoryStream)host.CurrentPage.FindByName<Controls.PdfView>("PDF_VIEW").PdfStream).ToArray());
        Assert.Equal(host.Server.State.Users[0].Files["OUT/ABO-2026-031"], pdf);
    }

    [Fact]
    public async Task NotificationsListOpenOneOnTapAndOneNamedByTheQuery()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = await host.OpenMenuAsync<NotificationsPage>("Notifications");
        var vm = (NotificationsPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.Items.Count == 2);
        Assert.Equal([NotificationType.Status1, NotificationType.Status2], vm.Items.Select(n => n.Type));
        var converter = new Converters.NotificationConverter();
        Assert.Equal((LucideFont.Bell, LucideFont.CheckCircle), ((string)converter.Convert(NotificationType.Status1, typeof(string), null, null), (string)converter.Convert(NotificationType.Status2, typeof(string), null, null)));

        await Run(vm.ItemTappedCommand, vm.Items[0]);
        Assert.Equal(("BTW-aangifte", vm.Items[0].MSSG2), (Text(TopPopup, "HeaderLabel"), Text(TopPopup, "MessageLabel")));
        await DeviceHost.RunAsync(() => MopupService.Instance.PopAsync());

        // A notification opened from outside names its Id; the list is loaded already.
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(nameof(NotificationsPage), new Dictionary<string, object> { ["Id"] = "41" }));
        await host.PopupAsync<AlertPopup>();
        Assert.Equal("Welkom bij Kapitaal", Text(TopPopup, "HeaderLabel"));
    }

    [Fact]
    public async Task LinkLibraryOpensAFolderAndALink()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = await host.OpenMenuAsync<LinkLibraryPage>("Link");
        var vm = (LinKLibraryPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.FolderItems?.Count == 2);

        var tile = DeviceHost.Run(() => page.GetVisualTreeDescendants().OfType<Frame>().First(f => f.BindingContext == vm.FolderItems[0]));
        var stops = DeviceHost.Run(() => ((LinearGradientBrush)tile.Background).GradientStops.Select(s => s.Color.ToArgbHex()).ToList());
        Assert.Equal(["#660E43", "#921461"], stops);

        // A tap on the tile.
        DeviceHost.Run(() =>
        {
            var tap = (TapGestureRecognizer)tile.GestureRecognizers[0];
            tap.Command.Execute(tap.CommandParameter);
        });
        await host.WaitUntilAsync(() => host.CurrentPage is LinkDetailPage);
        var detail = (LinkDetailViewModel)host.CurrentPage.BindingContext;
        Assert.Equal(["BTW-tarieven", "Aangifte doen"], detail.FolderItem.Select(l => l.TEXT1));

        await Run(detail.SelectedItemCommand, detail.FolderItem[1]);
        Assert.Equal("https://docs.bookkeeping.example/aangifte", DeviceHost.OpenedUris.Single().ToString());
    }
}
