/*
 * Popup code-behind that binds to the injected view model and passes a CountryModel callback and
 * the current selection to it through init.
 */
using CommunityToolkit.Maui.Alerts;
using Kapitaal.Models;
using Kapitaal.ViewModels.Popups;
using Mopups.Pages;


namespace Kapitaal.Views.Popups;

public partial class CountryListPopup
{
    private readonly CountryListPopupViewModel _vm;
    public CountryListPopup(CountryListPopupViewModel vm)
    {
        InitializeComponent();
        _vm = vm;
        // Bindings use the same view model instance that init later configures.
        BindingContext = _vm;
    }
    public void init(Action<CountryModel> callBack, CountryModel selectedCountry)
    {
        _vm.Init(callBack, selectedCountry);
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
    }
}
