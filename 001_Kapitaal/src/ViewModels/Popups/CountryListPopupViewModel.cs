namespace Kapitaal.ViewModels.Popups;

public partial class CountryListPopupViewModel : BaseViewModel
{
    public void Init(Action<Kapitaal.Models.CountryModel> callBack, Kapitaal.Models.CountryModel selected)
    {
    }

    public Task LoadAsync() => Task.CompletedTask;
}
