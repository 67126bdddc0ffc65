namespace Kapitaal.ViewModels.Popups;

public partial class ConfirmationPopupViewModel : BaseViewModel
{
    public ConfirmationPopupViewModel(Action<bool> callBack, string title, string message, string icon, string yesButtonText, string noButtonText, Color noButtonColor)
    {
    }
}
