namespace Kapitaal.ViewModels.Popups;

public partial class RelationTypesPopupViewModel : BaseViewModel
{
    public RelationTypesPopupViewModel(Action<string, int> callBack)
    {
    }
}
