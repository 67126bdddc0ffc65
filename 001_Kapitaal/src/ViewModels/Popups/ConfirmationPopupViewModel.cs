using Mopups.Services;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// A yes/no question; either button closes the popup and then hands the answer to callBack.
/// Missing button texts fall back to the localized yes/no.
/// </summary>
public partial class ConfirmationPopupViewModel : BaseViewModel
{
    private readonly Action<bool> _callBack;

    public string HeaderText { get; }
    public string Message { get; }
    public string ImageIcon { get; }
    public bool IsIconAvailable { get; }
    public string OkButtonText { get; }
    public string CancelButtonText { get; }
    public Color CancelButtonColor { get; }

    public ConfirmationPopupViewModel(Action<bool> callBack, string title, string message, string icon, string yesButtonText, string noButtonText, Color noButtonColor)
    {
        _callBack = callBack;
        HeaderText = title;
        Message = message;
        ImageIcon = icon;
        IsIconAvailable = !string.IsNullOrEmpty(icon);
        OkButtonText = string.IsNullOrWhiteSpace(yesButtonText) ? Localizer.Localize("AlertYesButtonText") : yesButtonText;
        CancelButtonText = string.IsNullOrWhiteSpace(noButtonText) ? Localizer.Localize("AlertNoButtonText") : noButtonText;
        CancelButtonColor = noButtonColor ?? Colors.Gray;
    }

    [RelayCommand]
    private Task Yes() => Answer(true);

    [RelayCommand]
    private Task No() => Answer(false);

    private async Task Answer(bool answer)
    {
        await MopupService.Instance.PopAsync();
        _callBack?.Invoke(answer);
    }
}
