namespace Kapitaal.ViewModels.Dashboard;

public partial class AccountInfoViewModel : BaseViewModel
{
    public void SetSelectedLanguge()
    {
    }

    public Task LoadAsync() => Task.CompletedTask;
}
