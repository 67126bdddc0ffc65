namespace Kapitaal.ViewModels.Popups;

public partial class PaidOptionsPopupViewModel : BaseViewModel
{
    public PaidOptionsPopupViewModel(Action<string, int> callBack)
    {
    }
}
