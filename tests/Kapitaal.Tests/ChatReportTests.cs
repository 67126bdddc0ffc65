using BookkeepingServer;
using Kapitaal.Cells;
using Kapitaal.Models;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.ViewModels.Startup;
using Kapitaal.Views;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Views.Helpers;
using Kapitaal.Views.Templates.Chat;
using Kapitaal.Views.Templates.Report;
using MauiHost;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;
using ServerChat = BookkeepingServer.Data.CHAT;

namespace Kapitaal.Tests;

public class ChatReportTests
{
    private static List<ServerChat> ServerChat(AppHost host)
    {
        lock (host.Server.State)
            return host.Server.State.Users[0].Chat.ToList();
    }

    private static List<ChatMessageItems> Shown(ChatPageViewModel vm) => DeviceHost.Run(() => vm.GroupedItems.SelectMany(g => g).ToList());

    [Fact]
    public async Task ChatShowsMessagesByDaySendsPollsAndDeletes()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = await host.OpenMenuAsync<ChatPage>("Chat");
        var vm = (ChatPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.GroupedItems.Count == 2);

        // The seed's three messages on two days; the user's own shows right, the office's left.
        var first = Shown(vm)[0];
        Assert.Equal(new[] { 2, 1 }, DeviceHost.Run(() => vm.GroupedItems.Select(g => g.Count).ToArray()));
        Assert.Equal(DateTime.Today.AddDays(-4).ToString("dd-MM-yyyy"), DeviceHost.Run(() => vm.GroupedItems[0].Key));
        var selector = (ChatDataTemplateSelector)page.Resources["ChatDataTemplateSelector"];
        DeviceHost.Run(() =>
        {
            Assert.IsType<RightTextMessageItemTemplate>(selector.SelectTemplate(first, null).CreateContent());
            Assert.IsType<LeftTextMessageItemTemplate>(selector.SelectTemplate(Shown(vm)[1], null).CreateContent());
        });

        DeviceHost.Run(() => vm.Message = "  ");
        Assert.False(vm.CanSendMessage);
        DeviceHost.Run(() => vm.Message = "Is de bon van maart binnen?");
        Assert.True(vm.CanSendMessage);
        DeviceHost.Run(() => vm.SendCommand.Execute(null));
        await host.WaitUntilAsync(() => Shown(vm).Count == 4);
        var sent = ServerChat(host)[^1];
        Assert.Equal(("Is de bon van maart binnen?", 2), (sent.TEXT, sent.SOURCE));
        Assert.Equal(sent.ID, Shown(vm)[^1].Chat.ID);
        Assert.True(Shown(vm)[^1].IsMine);
        Assert.Equal("", vm.Message);

        // The office answers: the poll brings it in.
        lock (host.Server.State)
            host.Server.State.Users[0].Chat.Add(new ServerChat
            {
                ID = host.Server.State.NextId(), UID = "1", SOURCE = 1, NAME = "Kapitaal support", TEXT = "Ja, hij is verwerkt.",
                DATE = DateTime.Now.ToString("dd-MM-yyyy HH:mm")
            });
        await host.WaitUntilAsync(() => Shown(vm).Count == 5);
        Assert.Equal("Ja, hij is verwerkt.", Shown(vm)[^1].Body);
        Assert.False(Shown(vm)[^1].IsMine);

        DeviceHost.Run(() => vm.DeleteMessageCommand.Execute(Shown(vm)[^2]));
        await host.WaitUntilAsync(() => Shown(vm).Count == 4);
        Assert.DoesNotContain(ServerChat(host), m => m.ID == sent.ID);
        Assert.Empty(DeviceHost.Errors);
    }

    [Fact]
    public async Task ChatKeepsTheTypedMessageWhenTheServerRefusesIt()
    {
        await using var host = await AppHost.StartInShellAsync();
        var vm = (ChatPageViewModel)(await host.OpenMenuAsync<ChatPage>("Chat")).BindingContext;
        await host.WaitUntilAsync(() => vm.GroupedItems.Count == 2);
        lock (host.Server.State)
            host.Server.State.Tokens.Clear();

        await DeviceHost.RunAsync(() =>
        {
            vm.Message = "Hallo";
            return vm.SendCommand.ExecuteAsync(null);
        });
        Assert.Equal("Hallo", vm.Message);
        Assert.Equal(3, ServerChat(host).Count);
        Assert.Equal(3, Shown(vm).Count);
    }

    [Fact]
    public async Task ChatSendsAFileAndAVoiceNote()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = await host.OpenMenuAsync<ChatPage>("Chat");
        var vm = (ChatPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.GroupedItems.Count == 2);

        // The sheet offers gallery, camera, file and recording; the camera's photo is sent.
        var actions = host.Get<ActionsPageViewModel>();
        async Task ChooseAsync(int id)
        {
            DeviceHost.Run(() => vm.AttachmentCommand.Execute(null));
            await host.WaitUntilAsync(() => host.CurrentPage is ActionsPage);
            Assert.Equal(4, actions.Items.Count);
            DeviceHost.Run(() => actions.ActionItemCommand.Execute(actions.Items.Single(i => i.ActionId == id)));
        }
        byte[] photo = [0xFF, 0xD8, 0xFF];
        AppHost.PickNext("foto.jpg", photo);
        await ChooseAsync(2);
        await host.WaitUntilAsync(() => Shown(vm).Count == 4);
        var file = ServerChat(host)[^1];
        Assert.Equal((1, "foto.jpg"), (file.TYPE, file.FILE_NA));
        Assert.Equal(photo, file.FILE_CONTENT);
        Assert.Equal(3, actions.Items.Count);
        Assert.Null(actions.ChatMediaAction);

        DeviceHost.Run(() => vm.MessageTappedCommand.Execute(Shown(vm)[^1]));
        await host.WaitUntilAsync(() => host.CurrentPage is PdfPage);
        await DeviceHost.RunAsync(() => Shell.Current.GoToAsync(".."));
        await host.WaitUntilAsync(() => host.CurrentPage is ChatPage);

        // The recording entry starts the recorder once the microphone is allowed.
        await ChooseAsync(4);
        await host.WaitUntilAsync(() => vm.IsRecording);
        await Task.Delay(300);
        await DeviceHost.RunAsync(() => vm.StopRecordingCommand.ExecuteAsync(null));
        Assert.True(vm.HasRecordedAudio);
        await DeviceHost.RunAsync(() => vm.SendVoiceNoteCommand.ExecuteAsync(null));
        await host.WaitUntilAsync(() => Shown(vm).Count == 5);
        var note = ServerChat(host)[^1];
        Assert.Equal(2, note.TYPE);
        Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(note.FILE_CONTENT, 0, 4));
        Assert.False(vm.HasRecordedAudio);

        var shownNote = Shown(vm)[^1];
        await DeviceHost.RunAsync(() => vm.TogglePlayPauseAudioCommand.ExecuteAsync(shownNote));
        Assert.True(shownNote.IsPlaying);
        await DeviceHost.RunAsync(() => vm.TogglePlayPauseAudioCommand.ExecuteAsync(shownNote));
        Assert.False(shownNote.IsPlaying);
        Assert.Empty(DeviceHost.Errors);
    }

    [Fact]
    public async Task ReportShowsTheYearsFiguresLowersProfitByTheTypedExpenseAndFilters()
    {
        await using var host = await AppHost.StartInShellAsync();
        var page = await host.OpenMenuAsync<ReportPage>("Report");
        var vm = (ReportPageViewModel)page.BindingContext;
        await host.WaitUntilAsync(() => vm.Cards.Count == 6 && !vm.IsBusy);

        var year = DateTime.Today.Year;
        var dash = Books.Dash(host.Server.State.Users[0], year);
        var cards = vm.Cards.ToList();
        var turnover = (ReportCardItem)cards[0];
        Assert.Equal($"Omzet {year}", turnover.Title);
        Assert.Equal(string.Format(new System.Globalization.CultureInfo("nl-NL"), "€ {0:N0}", dash.Total_Sell), turnover.Amount);
        var profit = (ReportCardItem)cards[4];
        Assert.Equal(string.Format(new System.Globalization.CultureInfo("nl-NL"), "€ {0:N0}", dash.Total_Sell - dash.Total_Buy - dash.TAX), profit.Amount);

        // Each card kind has its template; typing in the editable card's entry lowers the profit.
        var selector = (ReportDataTemplateSelector)page.Resources["ReportDataTemplateSelector"];
        var editable = (EditableReportCardItem)cards[3];
        DeviceHost.Run(() =>
        {
            Assert.IsType<ReadonlyCardItemTemplate>(selector.SelectTemplate(turnover, null).CreateContent());
            Assert.IsType<ChartCardItemTemplate>(selector.SelectTemplate(cards[5], null).CreateContent());
            var card = (EditableCardItemTemplate)selector.SelectTemplate(editable, null).CreateContent();
            card.BindingContext = editable;
            card.FindByName<Entry>("EntryAmount").Text = "1000";
        });
        Assert.Equal(string.Format(new System.Globalization.CultureInfo("nl-NL"), "€ {0:N0}", dash.Total_Sell - dash.Total_Buy - dash.TAX - 1000), profit.Amount);

        // The filter's second entry shows last year.
        var filter = DeviceHost.Run(() => page.GetVisualTreeDescendants().OfType<FloatingMenu>().Single());
        DeviceHost.Run(() => filter.Items[1].GestureRecognizers.OfType<TapGestureRecognizer>().Single().Command.Execute(null));
        await host.WaitUntilAsync(() => ((ReportCardItem)vm.Cards[0]).Title == $"Omzet {year - 1}" && !vm.IsBusy);
        Assert.Equal(vm.ButtonTextColor2, Color.FromArgb("#bf9b30"));
        Assert.Equal("1000", ((ReportCardItem)vm.Cards[3]).Amount);

        // The card's info icon opens the disclaimer.
        DeviceHost.Run(() => vm.CardIconTabbedCommand.Execute(editable));
        await host.WaitUntilAsync(() => host.CurrentPage is EmptyStatePage);
        Assert.Empty(DeviceHost.Errors);
    }
}
