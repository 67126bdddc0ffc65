namespace Kapitaal.ViewModels.Dashboard;

public partial class MainDashBoardPageViewModel : BaseViewModel
{
}
