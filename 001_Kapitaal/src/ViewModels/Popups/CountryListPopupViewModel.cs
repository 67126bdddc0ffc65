using System.Collections.ObjectModel;
using Kapitaal.Models;
using Mopups.Interfaces;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// The country picker. One shared instance: CreateRelationViewModel preloads the list, the popup
/// shows it. A tap reports the country (or null when the marked one is tapped again) and closes.
/// </summary>
public partial class CountryListPopupViewModel : BaseViewModel
{
    readonly IPopupNavigation _popupNavigation;
    Action<CountryModel> _callBack;
    List<CountryModel> countries = new();

    [ObservableProperty]
    ObservableCollection<CountryModel> countryList = new();

    [ObservableProperty]
    string text;

    [ObservableProperty]
    bool isRefreshing;

    public CountryListPopupViewModel(IPopupNavigation popupNavigation)
    {
        _popupNavigation = popupNavigation;
    }

    public void Init(Action<CountryModel> callBack, CountryModel selected)
    {
        _callBack = callBack;
        foreach (var country in countries)
            country.IsSelected = country.Alpha2Code == selected?.Alpha2Code;
    }

    public Task LoadAsync()
    {
        if (!IsLoaded)
        {
            IsLoaded = true;
            countries = CountryHelper.GetCountries().Where(c => c.IsActive).Select(c => new CountryModel(c)).ToList();
            Search();
        }
        return Task.CompletedTask;
    }

    [RelayCommand]
    void Search()
    {
        var text = Text?.Trim() ?? "";
        CountryList = new ObservableCollection<CountryModel>(countries.Where(c => c.Name.Contains(text, StringComparison.OrdinalIgnoreCase)));
    }

    [RelayCommand]
    void Clear()
    {
        Text = "";
        Search();
    }

    [RelayCommand]
    void Refresh()
    {
        Search();
        IsRefreshing = false;
    }

    [RelayCommand]
    async Task ToggleSelection(CountryModel country)
    {
        var selected = !country.IsSelected;
        foreach (var c in countries)
            c.IsSelected = false;
        country.IsSelected = selected;
        _callBack?.Invoke(selected ? country : null);
        await _popupNavigation.PopAsync();
    }
}
