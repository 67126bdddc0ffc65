namespace Kapitaal.ViewModels;

public partial class AppShellViewModel : BaseViewModel
{
}
