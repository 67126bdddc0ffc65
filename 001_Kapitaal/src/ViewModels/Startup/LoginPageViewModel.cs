namespace Kapitaal.ViewModels.Startup;

public partial class LoginPageViewModel : BaseViewModel
{
    public void LoadViewModel()
    {
    }
}
