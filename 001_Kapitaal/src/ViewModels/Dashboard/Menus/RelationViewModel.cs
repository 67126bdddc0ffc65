namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class RelationViewModel : BaseViewModel
{
}
