namespace Kapitaal.Models;

/// <summary>
/// One chat message as the chat templates show it. The user is the customer, so the customer's messages
/// are the user's own (shown right); the office's are shown left.
/// </summary>
public partial class ChatMessageItems : ObservableObject
{
    public ChatMessageItems(CHAT chat) => Chat = chat;

    public CHAT Chat { get; }

    public bool IsMine => Chat.SOURCE == SourceType.Customer;

    public DateTime When => Chat.CreateDate;

    public string Body => Chat.TEXT;

    public string FileName => Chat.FILE_NA;

    /// <summary>
    /// A voice note's length ("mm:ss"), which the sender puts in INFO.
    /// </summary>
    public string VoiceNoteTime => Chat.INFO;

    [ObservableProperty]
    bool isPlaying;
}
