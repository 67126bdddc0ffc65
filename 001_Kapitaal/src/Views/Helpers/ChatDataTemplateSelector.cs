using Kapitaal.Models;

namespace Kapitaal.Views.Helpers;

/// <summary>
/// The user's own messages go right, the other side's left; the message type picks text, file or audio.
/// </summary>
public class ChatDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate LeftTextMessageItemTemplate { get; set; }
    public DataTemplate RightTextMessageItemTemplate { get; set; }
    public DataTemplate LeftFileMessageItemTemplate { get; set; }
    public DataTemplate RightFileMessageItemTemplate { get; set; }
    public DataTemplate LeftAudioMessageItemTemplate { get; set; }
    public DataTemplate RightAudioMessageItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        var message = (ChatMessageItems)item;
        return message.Chat.TYPE switch
        {
            MessageType.File => message.IsMine ? RightFileMessageItemTemplate : LeftFileMessageItemTemplate,
            MessageType.Record => message.IsMine ? RightAudioMessageItemTemplate : LeftAudioMessageItemTemplate,
            _ => message.IsMine ? RightTextMessageItemTemplate : LeftTextMessageItemTemplate,
        };
    }
}
