namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class RelationsViewModel : BaseViewModel
{
    public Task ReloadAsync() => Task.CompletedTask;
}
