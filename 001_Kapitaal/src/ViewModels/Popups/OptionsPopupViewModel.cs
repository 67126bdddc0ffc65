using System.Collections.ObjectModel;
using Kapitaal.Models;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// A sheet of options: a tap closes the sheet, then the caller gets the option's label, trimmed
/// and lower-cased, and its id.
/// </summary>
public abstract partial class OptionsPopupViewModel : BaseViewModel
{
    readonly Action<string, int> _callBack;

    public ObservableCollection<ActionsItems> Items { get; }

    protected OptionsPopupViewModel(Action<string, int> callBack, params ActionsItems[] items)
    {
        _callBack = callBack;
        Items = new ObservableCollection<ActionsItems>(items);
    }

    [RelayCommand]
    async Task ItemTapped(ActionsItems item)
    {
        await Application.Current.MainPage.Navigation.PopModalAsync();
        _callBack?.Invoke(item.ActionLabel.Trim().ToLower(), item.ActionId);
    }
}
