namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class ReportPageViewModel : BaseViewModel
{
}
