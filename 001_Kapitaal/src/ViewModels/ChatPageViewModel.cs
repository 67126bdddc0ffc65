using System.Collections.ObjectModel;
using System.Diagnostics;
using Kapitaal.Cells;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels.Startup;

namespace Kapitaal.ViewModels;

/// <summary>
/// The chat with the office: messages by day, text, files and voice notes. New messages of the office
/// are polled while the page shows.
/// </summary>
public partial class ChatPageViewModel : BaseViewModel
{
    private readonly AudioService _audioService;
    private readonly AudioPlaybackService _playbackService;
    private readonly ActionsPageViewModel _actions;
    private readonly Stopwatch _recordingClock = new();
    private IDispatcherTimer _pollTimer;
    private byte[] _recordedAudio;
    private ChatMessageItems _playingMessage;

    [ObservableProperty] ObservableCollection<Grouping<string, ChatMessageItems>> groupedItems = new();
    [ObservableProperty] string message;
    [ObservableProperty] bool canSendMessage;
    [ObservableProperty] bool isRecording;
    [ObservableProperty] bool hasRecordedAudio;
    [ObservableProperty] TimeSpan recordingTimeSpan;
    [ObservableProperty] bool isPlayingAudio;
    [ObservableProperty] string remainingTime;

    public ChatPageViewModel(AudioService audioService, AudioPlaybackService playbackService, ActionsPageViewModel actions)
    {
        _audioService = audioService;
        _playbackService = playbackService;
        _actions = actions;
    }

    partial void OnMessageChanged(string value) => CanSendMessage = !string.IsNullOrWhiteSpace(value);

    private static string Token => StorageService.GetValue<string>("Token", "");

    /// <summary>
    /// Loads the messages the first time (and after a new sign-in), else fetches what came in meanwhile;
    /// then polls until the page goes.
    /// </summary>
    public async Task OnAppearing()
    {
        if (IsLoaded)
            await PollAsync();
        else
            await ReloadAsync();
        if (_pollTimer == null)
        {
            _pollTimer = Application.Current.Dispatcher.CreateTimer();
            _pollTimer.Interval = TimeSpan.FromSeconds(5);
            _pollTimer.Tick += async (s, e) => await PollAsync();
        }
        _pollTimer.Start();
    }

    public void OnDisappearing() => _pollTimer?.Stop();

    private async Task ReloadAsync()
    {
        var messages = await ApiManager.GetChat(new REQ { UID = Token });
        GroupedItems = new(messages.Select(chat => new ChatMessageItems(chat)).GroupBy(DayOf)
            .Select(day => new Grouping<string, ChatMessageItems>(day.Key, day)));
        IsLoaded = true;
    }

    private static string DayOf(ChatMessageItems item) => item.When.ToString("dd-MM-yyyy");

    private static int IdNum(string id) => int.TryParse(id, out var n) ? n : 0;

    /// <summary>
    /// Adds the office's messages after the last one in the list (one a reload brought in already is skipped).
    /// </summary>
    private async Task PollAsync()
    {
        var lastId = GroupedItems.LastOrDefault()?.LastOrDefault()?.Chat.ID ?? "0";
        foreach (var chat in await ApiManager.PollChat(Token, lastId, SourceType.Admin))
        {
            if (IdNum(chat.ID) <= IdNum(GroupedItems.LastOrDefault()?.LastOrDefault()?.Chat.ID))
                continue;
            var item = new ChatMessageItems(chat);
            var day = GroupedItems.LastOrDefault();
            if (day?.Key == DayOf(item))
                day.Add(item);
            else
                GroupedItems.Add(new Grouping<string, ChatMessageItems>(DayOf(item), new[] { item }));
        }
    }

    /// <summary>
    /// Sends a message as the customer, then reloads so the list holds it as the server stored it.
    /// </summary>
    private async Task<bool> PostAsync(CHAT chat)
    {
        chat.UID = Token;
        chat.SOURCE = SourceType.Customer;
        chat.NAME = User_Info?.NAME;
        chat.CreateDate = DateTime.Now;
        var sent = await ApiManager.POST_CHAT(chat);
        if (sent)
            await ReloadAsync();
        return sent;
    }

    [RelayCommand]
    private Task Send() => BlockUserInputAndExecute(async () =>
    {
        if (await PostAsync(new CHAT { TYPE = MessageType.Text, TEXT = Message.Trim() }))
            Message = string.Empty;
    });

    [RelayCommand]
    private Task DeleteMessage(ChatMessageItems item) => BlockUserInputAndExecute(async () =>
    {
        if (!await ApiManager.DELETE_CHAT(new CHAT { ID = item.Chat.ID, UID = Token }))
            return;
        var day = GroupedItems.First(g => g.Contains(item));
        day.Remove(item);
        if (day.Count == 0)
            GroupedItems.Remove(day);
    });

    [RelayCommand]
    private Task MessageTapped(ChatMessageItems item) => Shell.Current.GoToAsync("PdfPage", new Dictionary<string, object>
    {
        { "fileName", item.FileName },
        { "currentFileData", item.Chat.FILE_CONTENT },
        { "showDownloadButton", true },
    });

    [RelayCommand]
    private void HideKeyboard() => KeyboardHelper.HideKeyboard();

    /// <summary>
    /// Opens the shared actions sheet with the recording entry and the chat's callbacks; the expense
    /// form's callback is cleared, so a file picked here goes to the chat only.
    /// </summary>
    [RelayCommand]
    private async Task Attachment()
    {
        _actions.ShowRecordingButton = true;
        _actions.ShowActionButtons();
        var page = ServiceHelper.GetService<ActionsPage>();
        page.Init((Action<byte[], bool, string, bool>)null);
        page.Init(OnMediaPicked);
        page.Init(OnRecordingChosen);
        await Application.Current.MainPage.Navigation.PushModalAsync(page);
    }

    /// <summary>
    /// Puts the sheet back as the other pages use it.
    /// </summary>
    private void ResetActions()
    {
        _actions.ShowRecordingButton = false;
        _actions.ShowActionButtons();
        _actions.ChatMediaAction = null;
        _actions.ChatRecordAction = null;
    }

    // The sheet clears the bytes once this returns, so the message is made before the first await.
    private async void OnMediaPicked(MediaFileResult file)
    {
        ResetActions();
        var chat = new CHAT { TYPE = MessageType.File, FILE_NA = file.FileName, FILE_CONTENT = file.Bytes };
        await BlockUserInputAndExecute(() => PostAsync(chat));
    }

    private async void OnRecordingChosen(int option)
    {
        ResetActions();
        await BlockUserInputAndExecute(async () =>
        {
            if (!await _audioService.CheckAndRequestMicrophonePermission())
                return;
            await _audioService.StartRecordingAsync();
            _recordingClock.Restart();
            RecordingTimeSpan = TimeSpan.Zero;
            IsRecording = true;
            Application.Current.Dispatcher.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                RecordingTimeSpan = _recordingClock.Elapsed;
                return IsRecording;
            });
        });
    }

    [RelayCommand]
    private async Task StopRecording()
    {
        _recordedAudio = await _audioService.StopRecordingAsync();
        _recordingClock.Stop();
        RecordingTimeSpan = _recordingClock.Elapsed;
        IsRecording = false;
        HasRecordedAudio = _recordedAudio != null;
        RemainingTime = RecordingTimeSpan.ToString(@"mm\:ss");
    }

    [RelayCommand]
    private async Task PlayPauseAudio()
    {
        if (IsPlayingAudio)
            await _playbackService.StopAudioAsync();
        else
            await _playbackService.PlayAudioAsync(_recordedAudio);
        IsPlayingAudio = !IsPlayingAudio;
    }

    [RelayCommand]
    private async Task DeleteRecording()
    {
        if (IsPlayingAudio)
            await _playbackService.StopAudioAsync();
        IsPlayingAudio = false;
        _recordedAudio = null;
        HasRecordedAudio = false;
    }

    [RelayCommand]
    private Task SendVoiceNote() => BlockUserInputAndExecute(async () =>
    {
        var note = new CHAT { TYPE = MessageType.Record, FILE_NA = $"voice_{DateTime.Now:yyyyMMddHHmmss}.wav", FILE_CONTENT = _recordedAudio, INFO = RemainingTime };
        if (await PostAsync(note))
            await DeleteRecording();
    });

    /// <summary>
    /// Plays a voice note, or stops it when it is the one playing; one note plays at a time.
    /// </summary>
    [RelayCommand]
    private async Task TogglePlayPauseAudio(ChatMessageItems item)
    {
        var playing = _playingMessage;
        if (playing != null)
        {
            await _playbackService.StopAudioAsync();
            playing.IsPlaying = false;
            _playingMessage = null;
        }
        if (playing == item)
            return;
        await _playbackService.PlayAudioAsync(item.Chat.FILE_CONTENT);
        item.IsPlaying = true;
        _playingMessage = item;
    }
}
