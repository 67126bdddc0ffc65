namespace Kapitaal.ViewModels.Popups;

public partial class LogoOptionsPopupViewModel : BaseViewModel
{
    public LogoOptionsPopupViewModel(Action<string, int> callBack)
    {
    }
}
