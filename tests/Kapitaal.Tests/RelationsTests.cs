using Kapitaal.Models;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.ViewModels.Popups;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Views.Popups;
using MauiHost;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Kapitaal.Tests;

public class RelationsTests
{
    /// <summary>Opens the menu's Relation entry and waits for the list the server holds.</summary>
    static async Task<RelationsViewModel> OpenRelationsAsync(AppHost host)
    {
        await host.OpenMenuAsync<MessageboxPage>("Relation");
        var vm = host.Get<RelationsViewModel>();
        await host.WaitUntilAsync(() => host.CurrentPage is MessageboxPage && !vm.IsBusy && vm.Items.Count == Relations(host).Count);
        return vm;
    }

    static List<BookkeepingServer.Data.Relation> Relations(AppHost host)
    {
        lock (host.Server.State)
            return host.Server.State.Users[0].Relations.ToList();
    }

    /// <summary>Runs swipe item 0 (delete) or 1 (edit) of the row the list's template makes for the relation.</summary>
    static void Swipe(AppHost host, RelationsViewModel list, string name, int index) => DeviceHost.Run(() =>
    {
        var rows = (Controls.CustomRefreshViewCollectionView)host.CurrentPage.FindByName("Mycollactionview");
        var row = (View)rows.ItemsDataTemplate.CreateContent();
        row.BindingContext = list.Items.Single(r => r.Relation_name == name);
        var item = row.GetVisualTreeDescendants().OfType<SwipeItem>().ElementAt(index);
        item.Command.Execute(item.CommandParameter);
    });

    /// <summary>Presses the button of the alert popup on top and returns its message.</summary>
    static async Task<string> PressAlertAsync(AppHost host)
    {
        var popup = await host.PopupAsync<AlertPopup>();
        var message = DeviceHost.Run(() =>
        {
            var texts = string.Join(" | ", popup.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text));
            ((IButtonController)popup.GetVisualTreeDescendants().OfType<Button>().Single()).SendClicked();
            return texts;
        });
        await DeviceHost.IdleAsync();
        return message;
    }

    /// <summary>Clicks the page's button bound to the command.</summary>
    static void Press(AppHost host, System.Windows.Input.ICommand command) => DeviceHost.Run(() =>
        ((IButtonController)host.CurrentPage.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Command == command)).SendClicked());

    /// <summary>Opens the form for a new relation from the list and picks the type (1 company, 3 person).</summary>
    static async Task<CreateRelationViewModel> NewRelationAsync(AppHost host, RelationsViewModel list, int type)
    {
        Press(host, list.CreateRelationCommand);
        await host.WaitUntilAsync(() => host.CurrentPage is RelationTypesPopup);
        await DeviceHost.RunAsync(() =>
        {
            var types = (RelationTypesPopupViewModel)host.CurrentPage.BindingContext;
            return types.ItemTappedCommand.ExecuteAsync(types.Items.Single(i => i.ActionId == type));
        });
        await host.WaitUntilAsync(() => host.CurrentPage is CreateRelationPage);
        return (CreateRelationViewModel)host.CurrentPage.BindingContext;
    }

    [Fact]
    public async Task MenuShowsTheRelationsOfTheServer()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = await OpenRelationsAsync(host);

        Assert.Equal(["Bakkerij Jansen B.V.", "Petra Bakker"], vm.Items.Select(r => r.Relation_name));
        Assert.Equal("petra.bakker@example.nl", vm.Items[1].Relation_email);
    }

    [Fact]
    public async Task NewCompanyFilledFromKvkIsSavedAndListed()
    {
        await using var host = await AppHost.StartInShellAsync();
        var list = await OpenRelationsAsync(host);

        var vm = await NewRelationAsync(host, list, 1);
        Assert.False(vm.IsPersonSelected);
        Assert.Equal("NL", vm.SelectedCountry.Alpha2Code);

        vm.NewRelation.Relation_kvk = "24681357";
        Press(host, vm.SearchCompanyCommand);
        await host.WaitUntilAsync(() => !vm.IsBusy);
        Assert.Equal("Fietsenmakerij Van Dijk", vm.NewRelation.Relation_name);
        Assert.Equal("Stationsweg 45a", vm.NewRelation.Relation_addres);
        Assert.Equal("Leiden", vm.NewRelation.Relation_city);

        await DeviceHost.RunAsync(() => vm.SelectCountryCommand.ExecuteAsync(null));
        await host.PopupAsync<CountryListPopup>();
        var countries = host.Get<CountryListPopupViewModel>();
        // Tapping the marked country again unmarks it; the relation keeps its code.
        await DeviceHost.RunAsync(() => countries.ToggleSelectionCommand.ExecuteAsync(countries.CountryList.Single(c => c.IsSelected && c.Alpha2Code == "NL")));
        Assert.Equal((false, "NL"), (vm.IsCountrySelected, vm.NewRelation.Relation_country));

        await DeviceHost.RunAsync(() => vm.SelectCountryCommand.ExecuteAsync(null));
        await host.PopupAsync<CountryListPopup>();
        DeviceHost.Run(() => { countries.Text = "belg"; countries.SearchCommand.Execute(null); });
        await DeviceHost.RunAsync(() => countries.ToggleSelectionCommand.ExecuteAsync(countries.CountryList.Single()));
        Assert.Equal("Belgium", vm.SelectedCountry.Name);

        vm.NewRelation.Relation_email = "info@vandijk.nl";
        Press(host, vm.SaveCommand);
        Assert.Contains("De relatie is opgeslagen.", await PressAlertAsync(host));

        var saved = Relations(host).Single(r => r.KvkNumber == "24681357");
        Assert.Equal(("Fietsenmakerij Van Dijk", "1", "BE", "info@vandijk.nl"), (saved.RelationName, saved.Type, saved.Country, saved.Email));
        await host.WaitUntilAsync(() => host.CurrentPage is MessageboxPage && list.Items.Any(r => r.Relation_name == "Fietsenmakerij Van Dijk"));
    }

    [Fact]
    public async Task EditSavesOverTheRelationAndTheNextNewOneStartsEmpty()
    {
        await using var host = await AppHost.StartInShellAsync();
        var list = await OpenRelationsAsync(host);

        Swipe(host, list, "Petra Bakker", 1);
        await host.WaitUntilAsync(() => host.CurrentPage is CreateRelationPage);
        var vm = (CreateRelationViewModel)host.CurrentPage.BindingContext;
        Assert.True(vm.IsPersonSelected);
        vm.NewRelation.Relation_phone = "06-87654321";
        Press(host, vm.SaveCommand);
        Assert.Contains("De relatie is gewijzigd.", await PressAlertAsync(host));
        Assert.Equal("06-87654321", Relations(host).Single(r => r.Id == "12").PhoneNumber);
        await host.WaitUntilAsync(() => host.CurrentPage is MessageboxPage && !list.IsBusy);

        vm = await NewRelationAsync(host, list, 3);
        Assert.Equal(("Nieuwe relatie", null), (vm.Title, vm.NewRelation.FirstName));
        vm.NewRelation.FirstName = "Kees";
        vm.NewRelation.LastName = "Smit";
        Press(host, vm.SaveCommand);
        Assert.Contains("De relatie is opgeslagen.", await PressAlertAsync(host));

        var relations = Relations(host);
        Assert.Equal(("Petra Bakker", "06-87654321"), (relations.Single(r => r.Id == "12").RelationName, relations.Single(r => r.Id == "12").PhoneNumber));
        var kees = relations.Single(r => r.RelationName == "Kees Smit");
        Assert.Equal(("3", "nl", ""), (kees.Type, kees.Country, kees.PhoneNumber));
    }

    [Fact]
    public async Task ConfirmedDeleteRemovesTheRelation()
    {
        await using var host = await AppHost.StartInShellAsync();
        var list = await OpenRelationsAsync(host);

        Swipe(host, list, "Petra Bakker", 0);
        var confirm = await host.PopupAsync<ConfirmationPopup>();
        await DeviceHost.RunAsync(() => ((ConfirmationPopupViewModel)confirm.BindingContext).YesCommand.ExecuteAsync(null));
        Assert.Contains("De relatie is verwijderd.", await PressAlertAsync(host));

        Assert.DoesNotContain(Relations(host), r => r.Id == "12");
        await host.WaitUntilAsync(() => list.Items.Select(r => r.Relation_name).SequenceEqual(["Bakkerij Jansen B.V."]));
    }
}
