namespace Kapitaal;

/// <summary>
/// Sizes shared by the popup dialogs, merged into each dialog's resources.
/// </summary>
public class DialogsResources : ResourceDictionary
{
    public DialogsResources()
    {
        Add("NotificationsFontSize", 16d);
    }
}
