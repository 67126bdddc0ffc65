using System.Globalization;
using System.Reflection;
using BookkeepingServer;
using Kapitaal.Cells;
using Kapitaal.Controls;
using Kapitaal.Helper;
using Kapitaal.Service;
using Kapitaal.ViewModels.Dashboard;
using Kapitaal.ViewModels.Dashboard.TabsVM;
using Kapitaal.ViewModels.Popups;
using Kapitaal.ViewModels.Startup;
using Kapitaal.Views;
using Kapitaal.Views.Popups;
using Kapitaal.Views.Dashboard;
using Kapitaal.Views.Dashboard.Tabs_Control;
using MauiHost;
using Microsoft.Maui.Controls;
using Mopups.Pages;
using Mopups.Services;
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
        Assert.All(vm.ChartPages, c => Assert.Equal(9, c.Items.Count)); // twelve months brought to nine points

        // The second pill shows last year.
        var pills = Find<FloatingMenuItem>(page).ToList(); // four pills, then the send menu's revenue and expense
        DeviceHost.Run(() => pills[1].TapCommand.Execute(null));
        await host.WaitUntilAsync(() => vm.IsDataLoaded && vm.CardViews[0].Year == (year - 1).ToString());
        var lastYear = Books.Dash(host.Server.State.Users[0], year - 1).Total_Sell;
        Assert.Equal(DeviceHost.Run(() => "€ " + lastYear.ToString("N2")), vm.CardViews[0].Amount);
        Assert.Equal(vm.ButtonTextColor1, vm.ButtonTextColor3);
        Assert.NotEqual(vm.ButtonTextColor1, vm.ButtonTextColor2);

        // The Expenses tab opens the expense list.
        DeviceHost.Run(() => Find<TabItem>(page).Last().TapCommand.Execute(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ExpensePage p && p.FindByName<Label>("ExpenseLabel").IsVisible);
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));

        // The send menu's expense item opens AddExpense, which asks for the document first.
        DeviceHost.Run(() => pills[5].TapCommand.Execute(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ActionsPage);
        Assert.IsType<AddExpense>(DeviceHost.Run(() => Shell.Current.Navigation.NavigationStack[^1]));
    }

    [Fact]
    public async Task ExpenseListSearchesOpensTheStoredDocumentAndDeletesAfterConfirmation()
    {
        await using var host = await AppHost.StartInShellAsync();
        var dash = (MainDashBoardPageViewModel)host.CurrentPage.BindingContext;
        await host.WaitUntilAsync(() => dash.IsDataLoaded);
        await DeviceHost.RunAsync(() => dash.TappedExpenseCommand.ExecuteAsync(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ExpensePage { BindingContext: ExpensePageViewModel { Items.Count: 2 } });
        var vm = (ExpensePageViewModel)host.CurrentPage.BindingContext;
        Assert.Equal(new[] { "260003", "260004" }, vm.Items.Select(i => i.INP_NOTIC));
        Assert.Equal(new[] { true, false }, vm.Items.Select(i => i.Swipe_Enable)); // 260004 is booked (STATUS 2)

        DeviceHost.Run(() => vm.SearchText = "0003");
        var booking = Assert.Single(vm.Items);
        DeviceHost.Run(() => vm.OpenPdfCommand.Execute(booking));
        await host.WaitUntilAsync(() => host.CurrentPage is PdfPage);
        var shown = DeviceHost.Run(() => ((MemoryStream)host.CurrentPage.FindByName<PdfView>("PDF_VIEW").PdfStream).ToArray());
        Assert.Equal(host.Server.State.Users[0].Files["OUT/inkoop-260003.pdf"], shown);
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));

        DeviceHost.Run(() => vm.SearchText = "");
        DeviceHost.Run(() => vm.DeleteCommand.Execute(booking));
        await AnswerAsync<ConfirmationPopup>(host, p => ((ConfirmationPopupViewModel)p.BindingContext).YesCommand.Execute(null));
        await AnswerAsync<AlertPopup>(host, p => ((IButtonController)p.FindByName<Button>("OkButtonText")).SendClicked());
        await host.WaitUntilAsync(() => vm.Items.Count == 1);
        Assert.DoesNotContain(host.Server.State.Users[0].Bookings, b => b.ID == booking.ID);
        Assert.False(dash.IsLoaded);
    }

    [Fact]
    public async Task AddRevenueTakesThePreviewedDocumentCashAmountAndVatAndSavesIt()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = await OpenAddPageAsync(host, expense: false);
        var today = DateTime.Today;
        var quarter = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
        Assert.Equal((quarter, quarter.AddMonths(3).AddDays(-1)), (vm.MinimumDate, vm.MaximumDate));

        // A PDF taken first is replaced: the document area opens the sheet again.
        DeviceHost.Run(() => vm.ApplyQueryAttributes(Handed()));
        DeviceHost.Run(() => vm.ViewActionImage.Execute(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ActionsPage);

        // The sheet's gallery hands over a photo; Retake on the preview opens the gallery again, then OK.
        var actions = host.Get<ActionsPageViewModel>();
        AppHost.PickNext("wazig.jpg", [1]);
        DeviceHost.Run(() => actions.ActionItemCommand.Execute(actions.Items.Single(i => i.ActionId == 1)));
        await host.WaitUntilAsync(() => host.CurrentPage is PdfPage);
        var preview = host.CurrentPage;
        Assert.Equal((true, false), DeviceHost.Run(() => (preview.FindByName<View>("OkRetakeRegion").IsVisible, preview.FindByName<View>("BackDownloadRegion").IsVisible)));
        AppHost.PickNext("bon.jpg", Photo);
        Click(preview, "OnRetakeButtonClicked");
        await host.WaitUntilAsync(() => host.CurrentPage is PdfPage && host.CurrentPage != preview);
        Click(host.CurrentPage, "OnOkButtonClicked");
        await host.WaitUntilAsync(() => vm.HasMadeTheMediaSelection && host.CurrentPage is AddRevenue);
        Assert.False(vm.IsPdfVisible);

        await PayWithAsync(host, vm, 2);
        Assert.True(vm.AreDiscountFieldsVisible);
        DeviceHost.Run(() => (vm.Amount, vm.DateOfCreation) = ("121", quarter));
        var save = DeviceHost.RunAsync(() => vm.SaveCommand.ExecuteAsync(null));
        await host.WaitUntilAsync(() => MopupService.Instance.PopupStack.Any(p => p is SuccessPopup));
        await save;
        await host.WaitUntilAsync(() => host.CurrentPage is MainDashBoardPage);

        var saved = host.Server.State.Users[0].Bookings[^1];
        Assert.Equal(("1", 121m, 21m, 100m, 0), (saved.TYPE, saved.SUM_INC, saved.SUM_TAX_21, saved.SUM_EXC, saved.OCR));
        Assert.Equal((410, 5101), (saved.LIST_INPUT[0].IN_DEF_AC, saved.LIST_INPUT[0].OUT_DEF_AC));
        Assert.Equal(quarter.ToString("dd-MM-yyyy") + " 00:00", saved.INP_DATE); // the picker's day, at midnight
        Assert.Equal(Photo, host.Server.State.Users[0].Files["OUT/" + saved.FILE_NA]);
        Assert.False(host.Get<ExpensePageViewModel>().IsLoaded);
        var dash = host.Get<MainDashBoardPageViewModel>();
        var sell = Books.Dash(host.Server.State.Users[0], today.Year).Total_Sell;
        await host.WaitUntilAsync(() => dash.IsDataLoaded && dash.CardViews[0].Amount == "€ " + sell.ToString("N2"));
    }

    /// <summary>
    /// The ledger accounts by kind and payment method (0: the sheet left at Bank), and the VAT
    /// contained in the amount entered.
    /// </summary>
    [Theory]
    [InlineData(false, 0, "", "21", 420, 5101, 0, 0)]
    [InlineData(false, 3, "50", "0", 520, 5101, 0, 50)]
    [InlineData(true, 1, "", "21", 4901, 420, 0, 0)]
    [InlineData(true, 2, "109", "9", 4901, 410, 9, 100)]
    [InlineData(true, 3, "121", "21", 4901, 520, 21, 100)]
    public async Task SavedBookingCarriesTheLedgerAccountsAndTheVatInTheAmount(bool expense, int method, string amount, string vat,
        int inAccount, int outAccount, double expectedVat, double expectedNet)
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = await OpenAddPageAsync(host, expense);
        DeviceHost.Run(() => vm.ApplyQueryAttributes(Handed()));
        if (method > 0)
            await PayWithAsync(host, vm, method);
        DeviceHost.Run(() => (vm.Amount, vm.SelectedTaxType) = (amount, vat));
        await DeviceHost.RunAsync(() => vm.SaveCommand.ExecuteAsync(null));

        var saved = host.Server.State.Users[0].Bookings[^1];
        var line = saved.LIST_INPUT[0];
        Assert.Equal((expense ? "2" : "1", inAccount, outAccount), (saved.TYPE, line.IN_DEF_AC, line.OUT_DEF_AC));
        Assert.Equal(expectedVat, (double)(saved.SUM_TAX_9 + saved.SUM_TAX_21), 6);
        Assert.Equal(expectedNet, (double)saved.SUM_EXC, 6);
        Assert.Equal((line.BTW, line.AMEXC), (saved.SUM_TAX_9 + saved.SUM_TAX_21, saved.SUM_EXC));
    }

    [Theory]
    [InlineData(false, 0, false, "", "Voeg eerst een document toe.")]
    [InlineData(true, 2, false, "50", "Voeg eerst een document toe.")] // only cash revenue goes without
    [InlineData(false, 2, false, "", "Vul een bedrag in.")]
    [InlineData(false, 0, true, "", null)] // the server refuses it (unknown token)
    public async Task SaveStopsWithoutDocumentOrAmountAndWhenTheServerRefuses(bool expense, int method, bool document, string amount, string message)
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = await OpenAddPageAsync(host, expense);
        if (document)
            DeviceHost.Run(() => vm.ApplyQueryAttributes(Handed()));
        if (method > 0)
            await PayWithAsync(host, vm, method);
        if (message == null)
            host.Get<IStorageService>().SaveKeyValuePairAsync("Token", "unknown");
        DeviceHost.Run(() => vm.Amount = amount);
        var count = host.Server.State.Users[0].Bookings.Count;
        await DeviceHost.RunAsync(() => vm.SaveCommand.ExecuteAsync(null));
        await DeviceHost.IdleAsync();

        var popup = MopupService.Instance.PopupStack.LastOrDefault();
        Assert.Equal(message, DeviceHost.Run(() => (popup as AlertPopup)?.FindByName<Label>("MessageLabel").Text));
        Assert.Equal(count, host.Server.State.Users[0].Bookings.Count);
        Assert.Same(vm, DeviceHost.Run(() => Shell.Current.Navigation.NavigationStack[^1].BindingContext));
    }

    [Theory]
    [InlineData("2026-03-31 15:00", 1, "2026-01-01", "2026-03-31", 4, 2025)]
    [InlineData("2026-04-01 00:00", 2, "2026-04-01", "2026-06-30", 1, 2026)]
    [InlineData("2026-12-13 09:30", 4, "2026-10-01", "2026-12-31", 3, 2026)]
    public void QuarterOfADateItsRangeAndThePreviousQuarter(string date, int quarter, string from, string to, int previous, int previousYear)
    {
        var day = DateTime.Parse(date, CultureInfo.InvariantCulture);
        Assert.Equal(quarter, DateUt.NUMB_OF_THIS_Q(day));
        Assert.True(DateUt.RANGE_OF_THIS_Q(quarter, day.Year, out var start, out var end));
        Assert.Equal((DateTime.Parse(from, CultureInfo.InvariantCulture), DateTime.Parse(to, CultureInfo.InvariantCulture)), (start, end));
        DateUt.NUMB_OF_Q_BACK(day, out var q, out var year);
        Assert.Equal((previous, previousYear), (q, year));
        Assert.False(DateUt.RANGE_OF_THIS_Q(5, day.Year, out _, out _));
    }

    /// <summary>What PdfPage hands back after OK on a previewed PDF.</summary>
    static Dictionary<string, object> Handed() => new()
    {
        { "fileName", "bon.pdf" }, { "currentFileData", Receipt }, { "shouldPassDataBack", true }, { "okButtonTapped", true }, { "isPdf", true }
    };

    static readonly byte[] Receipt = "%PDF-1.4 bon"u8.ToArray();

    static readonly byte[] Photo = [0xFF, 0xD8, 0xFF, 0xE0];

    /// <summary>
    /// Opens add revenue or add expense from the dashboard's send menu, keeps this quarter when asked,
    /// and closes the document picker.
    /// </summary>
    static async Task<AddOperationViewModel> OpenAddPageAsync(AppHost host, bool expense)
    {
        var dash = (MainDashBoardPageViewModel)host.CurrentPage.BindingContext;
        await DeviceHost.RunAsync(() => (expense ? dash.TappedExpenseOptionCommand : dash.TappedRevenueOptionCommand).ExecuteAsync(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ActionsPage || MopupService.Instance.PopupStack.LastOrDefault() is ConfirmationPopup);
        if (MopupService.Instance.PopupStack.LastOrDefault() is ConfirmationPopup)
            await AnswerAsync<ConfirmationPopup>(host, p => ((ConfirmationPopupViewModel)p.BindingContext).YesCommand.Execute(null));
        await host.WaitUntilAsync(() => host.CurrentPage is ActionsPage);
        await DeviceHost.RunAsync(() => Application.Current.MainPage.Navigation.PopModalAsync());
        return DeviceHost.Run(() => (AddOperationViewModel)Shell.Current.Navigation.NavigationStack[^1].BindingContext);
    }

    /// <summary>Picks a payment method (Payments value) in the sheet.</summary>
    static async Task PayWithAsync(AppHost host, AddOperationViewModel vm, int method)
    {
        await DeviceHost.RunAsync(() => vm.PaymentMethodCommand.ExecuteAsync(null));
        await host.WaitUntilAsync(() => host.CurrentPage is PaymentMethodsPopup);
        var sheet = (PaidOptionsPopupViewModel)host.CurrentPage.BindingContext;
        await DeviceHost.RunAsync(() => sheet.ItemTappedCommand.ExecuteAsync(sheet.Items.Single(i => i.ActionId == method)));
        await host.WaitUntilAsync(() => host.CurrentPage is not PaymentMethodsPopup);
    }

    /// <summary>Waits for the popup on top and answers it.</summary>
    static async Task AnswerAsync<T>(AppHost host, Action<T> answer) where T : PopupPage
    {
        var popup = await host.PopupAsync<T>();
        DeviceHost.Run(() => answer(popup));
        await DeviceHost.IdleAsync();
    }

    static void Click(Page page, string handler) =>
        DeviceHost.Run(() => typeof(PdfPage).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty }));

    static IEnumerable<T> Find<T>(Element root) => DeviceHost.Run(() => root.GetVisualTreeDescendants().OfType<T>().ToList());
}
