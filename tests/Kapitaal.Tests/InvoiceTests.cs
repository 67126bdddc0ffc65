using System.Reflection;
using System.Windows.Input;
using Kapitaal.Cells;
using Kapitaal.Controls;
using Kapitaal.Helpers.Maping;
using Kapitaal.Models;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Cell;
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.ViewModels.Popups;
using Kapitaal.Views;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Views.Popups;
using MauiHost;
using Microsoft.Maui.Controls;
using Mopups.Services;
using ServerInvoice = BookkeepingServer.Data.INVO;

namespace Kapitaal.Tests;

/// <summary>Invoices: the list, its PDF, delete, booking, and creating or repeating an invoice.</summary>
public class InvoiceTests
{
    // Seed: 71 (2026001, booked, 5 x 100 + 21% = 605), 72 (2026002, open, 150 + 21% and 2 x 25 + 9% = 236).

    [Fact]
    public async Task ListPagesSearchesAndExpandsARow()
    {
        await using var host = await AppHost.StartInShellAsync();
        lock (host.Server.State)
        {
            var invoices = host.Server.State.Users[0].Invoices;
            for (var i = 0; i < 8; i++)
                invoices.Add(new ServerInvoice { Id = "90" + i, InvoiceNumber = "2025" + i, Status = "1", CreatedAt = DateTime.Today.AddYears(-1), Relation = invoices[0].Relation, InvoiceItems = new() });
        }
        var (page, vm) = await OpenInvoicesAsync(host);
        Assert.Equal(8, vm.Items.Count);

        await Exec(vm.LoadMoreItemsCommand);
        await host.WaitUntilAsync(() => vm.Items.Count == 10);

        DeviceHost.Run(() => vm.SearchText = " petra ");
        Assert.Equal("2026002", Assert.Single(vm.Items).InvoiceNumber);
        DeviceHost.Run(() => vm.SearchText = "");
        Assert.Equal(10, vm.Items.Count);

        var expander = Row(page, vm.Items[0]).GetVisualTreeDescendants().OfType<LazyExpander>().Single();
        var labels = Texts(expander.Header);
        Assert.Contains("Petra Bakker", labels);
        Assert.Contains("€ 236", labels);
        Assert.Contains("Openstaand", labels);

        Tap(expander.Header);
        Assert.True(vm.Items[0].IsExpanded);
        Assert.Contains("PDF openen", Texts(expander.Content));
    }

    [Fact]
    public async Task PdfOfAnInvoiceShowsAndGoesToShareAndEmail()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (_, vm) = await OpenInvoicesAsync(host);

        await Exec(vm.ViewPdfCommand, vm.Items.Single(i => i.Id == "72"));
        var pdf = await host.ShownAsync<PdfPage>();
        Assert.Equal("%PDF", PdfText(pdf)[..4]);

        Tap(pdf.FindByName<View>("downloadButton"));
        await host.WaitUntilAsync(() => DeviceHost.SharedFiles.Count == 1);
        Assert.Equal("2026002.pdf", Path.GetFileName(DeviceHost.SharedFiles[0]));

        Tap(pdf.FindByName<View>("SendByEmail"));
        await host.WaitUntilAsync(() => DeviceHost.Emails.Count == 1);
        Assert.Equal("2026002.pdf", Path.GetFileName(Assert.Single(DeviceHost.Emails[0].Attachments).FullPath));
    }

    [Fact]
    public async Task DeleteRemovesAnOpenInvoiceAndRefusesABookedOne()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (_, vm) = await OpenInvoicesAsync(host);

        await Exec(vm.DeleteCommand, vm.Items.Single(i => i.Id == "71"));
        Assert.Equal("Een ingeboekte factuur kan niet worden verwijderd.", AlertMessage(await host.PopupAsync<AlertPopup>()));
        await Exec(MopupService.Instance.PopAsync);

        await Exec(vm.DeleteCommand, vm.Items.Single(i => i.Id == "72"));
        await AnswerAsync(host, true);
        Assert.Equal("De factuur is verwijderd.", (await host.PopupAsync<SuccessPopup>()).SuccessMessage);
        Assert.Equal(new[] { "71" }, vm.Items.Select(i => i.Id));
        lock (host.Server.State)
            Assert.Equal(new[] { "71" }, host.Server.State.Users[0].Invoices.Select(i => i.Id));
    }

    [Fact]
    public async Task AddToTheBooksBooksTheInvoice()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (_, vm) = await OpenInvoicesAsync(host);
        var invoice = vm.Items.Single(i => i.Id == "72");

        await Exec(vm.AddToDataCommand, invoice);
        await AnswerAsync(host, true);
        await host.PopupAsync<SuccessPopup>();
        Assert.Equal("2", vm.Items.Single(i => i.Id == "72").Status);
        lock (host.Server.State)
        {
            var user = host.Server.State.Users[0];
            var booking = user.Bookings.Single(b => b.INP_NUMB == "2026002");
            Assert.Equal((236m, 200m, 31.5m, 4.5m, "1"), (booking.SUM_INC, booking.SUM_EXC, booking.SUM_TAX_21, booking.SUM_TAX_9, booking.TYPE));
            Assert.Equal("2", user.Invoices.Single(i => i.Id == "72").Status);
        }
    }

    [Fact]
    public async Task AddToTheBooksLeavesTheInvoiceOpenWhenTheServerRefuses()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (_, vm) = await OpenInvoicesAsync(host);
        lock (host.Server.State)
            host.Server.State.Tokens.Clear();

        await Exec(vm.AddToDataCommand, vm.Items.Single(i => i.Id == "72"));
        await AnswerAsync(host, true);
        await host.WaitUntilAsync(() => vm.IsLoaded && !vm.IsBusy);
        Assert.Equal("1", vm.Items.Single(i => i.Id == "72").Status);
        Assert.Empty(MopupService.Instance.PopupStack);
    }

    [Fact]
    public async Task CreateWithRelationAndLineSavesAndShowsThePdf()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (_, list) = await OpenInvoicesAsync(host);
        await Exec(list.CreateCommand);
        var page = await host.ShownAsync<CreateInvoicePage>();
        var vm = (CreateInvoiceViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.InvoiceNumber == "2026003");

        await Exec(vm.SaveCommand);
        Assert.Equal("Kies eerst een relatie.", AlertMessage(await host.PopupAsync<AlertPopup>()));
        await Exec(MopupService.Instance.PopAsync);

        await Exec(vm.AddInvoiceRelationCommand);
        var relationPage = await host.ShownAsync<RelationPage>();
        var relations = (RelationViewModel)relationPage.BindingContext;
        await host.WaitUntilAsync(() => relations.Items.Count == 2);
        // The picker opened again offers the relations the server holds now.
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));
        lock (host.Server.State)
            host.Server.State.Users[0].Relations.RemoveAll(r => r.RelationName != "Petra Bakker");
        await Exec(vm.AddInvoiceRelationCommand);
        relationPage = await host.ShownAsync<RelationPage>();
        await host.WaitUntilAsync(() => relations.Items.Count == 1);
        Tap(Row(relationPage, relations.Items.Single(r => r.RelationName == "Petra Bakker")));
        await host.ShownAsync<CreateInvoicePage>();
        Assert.Equal("Petra Bakker", vm.RelationItem.RelationName);

        await Exec(vm.SaveCommand);
        Assert.Equal("Voeg minstens één factuurregel toe.", AlertMessage(await host.PopupAsync<AlertPopup>()));
        await Exec(MopupService.Instance.PopAsync);

        await Exec(vm.AddInvoiceLineCommand);
        var linePage = await host.ShownAsync<AddLineInvoice>();
        var line = (AddLineInvoiceViewModel)linePage.BindingContext;
        DeviceHost.Run(() => (line.Description, line.Amount, line.Quantity) = ("Advies", "100", "2"));
        Assert.Contains("€ 242.00", Texts(linePage.Content));
        await Exec(line.SaveCommand);
        await host.ShownAsync<CreateInvoicePage>();
        Assert.Equal((200d, 42d, 242d), (vm.SubTotal, vm.Tax, vm.Total));
        Assert.Contains("€ 242.00", Texts(page.Content));
        await Exec(vm.AddInvoiceLineCommand);
        line = (AddLineInvoiceViewModel)(await host.ShownAsync<AddLineInvoice>()).BindingContext;
        DeviceHost.Run(() => (line.Description, line.Amount, line.Quantity, line.SelectedTaxOption) = ("Reiskosten", "12.35", "4", line.TaxTypes.Single(t => t.Id == 1)));
        await Exec(line.SaveCommand);
        await host.ShownAsync<CreateInvoicePage>();

        await Exec(vm.SaveCommand);
        await AnswerAsync(host, true);
        var pdf = await host.ShownAsync<PdfPage>();
        Assert.Equal("%PDF", PdfText(pdf)[..4]);
        Assert.Equal("2026003", list.Items[0].InvoiceNumber);
        await host.WaitUntilAsync(() => host.Server.State.Users[0].Values["FACT_ID"] == "2026004");
        lock (host.Server.State)
        {
            var stored = host.Server.State.Users[0].Invoices.Single(i => i.InvoiceNumber == "2026003");
            Assert.Equal(("Petra Bakker", "295.85", "1"), (stored.Relation.RelationName, stored.TotalIncludeTax, stored.Status));
            Assert.Equal(("Advies", "100", "2", "21"), (stored.InvoiceItems[1].Description, stored.InvoiceItems[1].Price, stored.InvoiceItems[1].Quantity, stored.InvoiceItems[1].Vat));
        }

        // Booked straight from the list, the new invoice books its VAT per rate and per line, in cents.
        await Exec(list.AddToDataCommand, list.Items[0]);
        await AnswerAsync(host, true);
        await host.WaitUntilAsync(() => list.Items[0].Status == "2");
        lock (host.Server.State)
        {
            var booking = host.Server.State.Users[0].Bookings.Single(b => b.INP_NUMB == "2026003");
            Assert.Equal((295.85m, 249.4m, 42m, 4.45m), (booking.SUM_INC, booking.SUM_EXC, booking.SUM_TAX_21, booking.SUM_TAX_9));
            Assert.Equal([4.45m, 42m], booking.LIST_INPUT.Select(i => i.BTW));
        }
        Assert.Empty(DeviceHost.Errors);
    }

    [Fact]
    public async Task RepeatTakesTheLinesWithANewNumberAndDeletingTheLastLineClearsTheTotals()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (_, list) = await OpenInvoicesAsync(host);
        await Exec(list.EditCommand, list.Items.Single(i => i.Id == "71"));
        var page = await host.ShownAsync<CreateInvoicePage>();
        var vm = (CreateInvoiceViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.InvoiceNumber == "2026003");
        Assert.Equal("Factuur herhalen", vm.PageTitle);
        Assert.Equal((500d, 105d, 605d), (vm.SubTotal, vm.Tax, vm.Total));
        Assert.Equal("2026001", list.Items.Single(i => i.Id == "71").InvoiceNumber);

        var delete = DeviceHost.Run(() => page.FindByName<Layout>("LinesLayout").Children.OfType<Grid>().Single().Children.OfType<Button>().Single());
        await Exec(delete.Command, delete.CommandParameter);
        await AnswerAsync(host, true);
        Assert.Equal((false, 0d, 0d, 0d), (vm.HasLines, vm.SubTotal, vm.Tax, vm.Total));
    }

    [Theory]
    [InlineData(true, 2, "100", "2", 200, 42, 242)]     // 21% on top of the amount
    [InlineData(false, 2, "121", "1", 100, 21, 121)]    // 21% inside the amount
    [InlineData(false, 1, "10.90", "3", 30, 2.7, 32.7)] // 9% inside
    [InlineData(true, 3, "50", "", 50, 0, 50)]          // VAT shifted: none; no quantity counts as 1
    public async Task LineTotalsAgreeInTheLineTheInvoiceAndItsRepeat(bool vatOnTop, int taxId, string amount, string quantity, double subTotal, double vat, double total)
    {
        await using var host = await AppHost.StartInShellAsync();
        var (invoice, line) = await OpenLineAsync(host);
        DeviceHost.Run(() => (line.Description, line.Amount, line.Quantity, line.SwitchTax, line.SelectedTaxOption) =
            ("Advies", amount, quantity, vatOnTop, line.TaxTypes.Single(t => t.Id == taxId)));
        AssertTotals((subTotal, vat, total), (line.SubTotal, line.Vat, line.Total));

        await Exec(line.SaveCommand);
        await host.ShownAsync<CreateInvoicePage>();
        AssertTotals((subTotal, vat, total), (invoice.SubTotal, invoice.Tax, invoice.Total));

        // Repeating the stored invoice reads its lines back with the invoice's incl./excl. flag.
        var stored = Maping.ToInvoItem(invoice.InvoiceItemsListViewing.Single());
        stored.isPriceInclusiveOfTax = !vatOnTop;
        var repeated = new InvoiceLineItems(stored);
        AssertTotals((subTotal, vat, total), (repeated.Subtotal, repeated.Tax_val, repeated.Total));
    }

    [Theory]
    [InlineData("", "10", true, false)]
    [InlineData("Advies", "", false, true)]
    [InlineData(" ", "0", true, true)]
    public async Task LineNeedsADescriptionAndAnAmount(string description, string amount, bool descriptionWarning, bool amountWarning)
    {
        await using var host = await AppHost.StartInShellAsync();
        var (invoice, line) = await OpenLineAsync(host);
        DeviceHost.Run(() => (line.Description, line.Amount) = (description, amount));
        await Exec(line.SaveCommand);
        Assert.Equal((descriptionWarning, amountWarning), (line.DescriptionWarningIsVisible, line.AmountWarningIsVisible));
        Assert.IsType<AddLineInvoice>(host.CurrentPage);
        Assert.Empty(invoice.InvoiceItemsListViewing);
    }

    [Fact]
    public async Task ANewLineSetsInclOrExclVatForAllLines()
    {
        await using var host = await AppHost.StartInShellAsync();
        var (invoice, line) = await OpenLineAsync(host);
        DeviceHost.Run(() => (line.Description, line.Amount) = ("Advies", "100"));
        await Exec(line.SaveCommand);
        await host.ShownAsync<CreateInvoicePage>();
        await Exec(invoice.AddInvoiceLineCommand);
        line = (AddLineInvoiceViewModel)(await host.ShownAsync<AddLineInvoice>()).BindingContext;
        DeviceHost.Run(() => (line.Description, line.Amount, line.SwitchTax) = ("Reiskosten", "121", false));
        await Exec(line.SaveCommand);
        await host.ShownAsync<CreateInvoicePage>();

        Assert.All(invoice.InvoiceItemsListViewing, l => Assert.True(l.Inc_exc));
        AssertTotals((182.64, 38.36, 221), (invoice.SubTotal, invoice.Tax, invoice.Total));
    }

    static async Task<(CreateInvoiceViewModel, AddLineInvoiceViewModel)> OpenLineAsync(AppHost host)
    {
        var (_, list) = await OpenInvoicesAsync(host);
        await Exec(list.CreateCommand);
        var invoice = (CreateInvoiceViewModel)(await host.ShownAsync<CreateInvoicePage>()).BindingContext;
        await Exec(invoice.AddInvoiceLineCommand);
        return (invoice, (AddLineInvoiceViewModel)(await host.ShownAsync<AddLineInvoice>()).BindingContext);
    }

    static void AssertTotals((double, double, double) expected, (double, double, double) actual) =>
        Assert.Equal(expected, (Math.Round(actual.Item1, 2), Math.Round(actual.Item2, 2), Math.Round(actual.Item3, 2)));

    static async Task<(InvoicePage, InvoicePageViewModel)> OpenInvoicesAsync(AppHost host)
    {
        var page = await host.OpenMenuAsync<InvoicePage>("Invoice");
        var vm = Assert.IsType<InvoicePageViewModel>(page.BindingContext);
        await host.WaitUntilAsync(() => vm.IsLoaded && !vm.IsBusy && vm.Items.Count > 0);
        return (page, vm);
    }

    /// <summary>A row of the page's list, as the list makes it for the item.</summary>
    static View Row(Page page, object item) => DeviceHost.Run(() =>
    {
        var row = (View)page.GetVisualTreeDescendants().OfType<CustomRefreshViewCollectionView>().Single().ItemsDataTemplate.CreateContent();
        row.BindingContext = item;
        return row;
    });

    /// <summary>Presses yes or no on the confirmation popup that shows.</summary>
    static async Task AnswerAsync(AppHost host, bool yes)
    {
        var popup = (ConfirmationPopupViewModel)(await host.PopupAsync<ConfirmationPopup>()).BindingContext;
        await Exec(yes ? popup.YesCommand : popup.NoCommand);
    }

    static Task Exec(Func<bool, Task> pop) => DeviceHost.RunAsync(() => pop(true));

    static async Task Exec(ICommand command, object parameter = null)
    {
        DeviceHost.Run(() => command.Execute(parameter));
        await DeviceHost.IdleAsync();
    }

    /// <summary>Taps a visible view as the user does: the first tap gesture in it runs its command and handlers.</summary>
    static void Tap(View view) => DeviceHost.Run(() =>
    {
        Assert.True(view.IsVisible);
        var target = view.GetVisualTreeDescendants().OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(target.GestureRecognizers.OfType<TapGestureRecognizer>().First(), new object[] { target, null });
    });

    static List<string> Texts(Element root) => DeviceHost.Run(() =>
        root.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text ?? l.FormattedText?.ToString()).ToList());

    static string AlertMessage(AlertPopup popup) => DeviceHost.Run(() => popup.FindByName<Label>("MessageLabel").Text);

    static string PdfText(PdfPage page) => DeviceHost.Run(() =>
    {
        var stream = page.FindByName<PdfView>("PDF_VIEW").PdfStream;
        stream.Position = 0;
        return new StreamReader(stream).ReadToEnd();
    });

    [Fact]
    public async Task RefusedNumberPostLeavesTheLocalNumberAsItWas()
    {
        await using var host = await AppHost.StartAsync(signedIn: true);
        var numbers = host.Get<Kapitaal.Service.IUserService>();
        var storage = host.Get<Kapitaal.Service.IStorageService>();
        lock (host.Server.State)
            host.Server.State.Tokens.Clear();

        Assert.False(await DeviceHost.RunAsync(() => numbers.SaveAndIncrementInvoiceNumberAsync("2026003")));
        Assert.Null(storage.GetValue<string>(Kapitaal.Service.StorageService.Keys.Invoice_Number));
        Assert.Equal("2026003", host.Server.State.Users[0].Values["FACT_ID"]);
    }
}
