using Mopups.Services;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// A yes/no question in a popup: the popup closes, then the callback gets the answer. Null button
/// texts are the app's Yes / No, a null colour grey.
/// </summary>
public partial class ConfirmationPopupViewModel : BaseViewModel
{
    readonly Action<bool> callBack;

    public string HeaderText { get; }
    public string Message { get; }
    public string ImageIcon { get; }
    // The popup shows its icon row while IsIconEmpty is true, so both flags tell that there is an icon.
    public bool IsIconEmpty => !string.IsNullOrEmpty(ImageIcon);
    public bool IsIconAvailable => IsIconEmpty;
    public string OkButtonText { get; }
    public string CancelButtonText { get; }
    public Color CancelButtonColor { get; }

    public ConfirmationPopupViewModel(Action<bool> callBack, string title, string message, string icon, string yesButtonText, string noButtonText, Color noButtonColor)
    {
        this.callBack = callBack;
        HeaderText = title;
        Message = message;
        ImageIcon = icon;
        OkButtonText = yesButtonText ?? Localizer.Localize("AlertYesButtonText");
        CancelButtonText = noButtonText ?? Localizer.Localize("AlertNoButtonText");
        CancelButtonColor = noButtonColor ?? Colors.Gray;
    }

    [RelayCommand]
    Task Yes() => Answer(true);

    [RelayCommand]
    Task No() => Answer(false);

    async Task Answer(bool yes)
    {
        await MopupService.Instance.PopAsync(true);
        callBack?.Invoke(yes);
    }
}
