namespace Kapitaal.ViewModels.Startup;

public partial class SettingsPageViewModel : BaseViewModel
{
    public Task LoadAsync() => Task.CompletedTask;
}
