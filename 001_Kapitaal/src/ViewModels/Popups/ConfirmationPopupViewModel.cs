using Mopups.Interfaces;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// A yes/no question; the answer goes to the callback, then the popup closes. Null button texts
/// take the Ja / Nee texts. IsIconEmpty shows the icon row, so it is true when an icon is given.
/// </summary>
public partial class ConfirmationPopupViewModel : BaseViewModel
{
    readonly Action<bool> _callBack;

    public string HeaderText { get; }
    public string Message { get; }
    public string ImageIcon { get; }
    public bool IsIconEmpty => !string.IsNullOrEmpty(ImageIcon);
    public bool IsIconAvailable => IsIconEmpty;
    public string OkButtonText { get; }
    public string CancelButtonText { get; }
    public Color CancelButtonColor { get; }

    public ConfirmationPopupViewModel(Action<bool> callBack, string title, string message, string icon, string yesButtonText, string noButtonText, Color noButtonColor)
    {
        _callBack = callBack;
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

    Task Answer(bool yes)
    {
        _callBack?.Invoke(yes);
        return ServiceHelper.GetService<IPopupNavigation>().PopAsync(true);
    }
}
