using System.Collections.ObjectModel;
using Kapitaal.Models;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// The relation type sheet: company (1) or person (3). The label goes back trimmed and
/// lower-cased, the form CreateRelationViewModel compares with.
/// </summary>
public partial class RelationTypesPopupViewModel : BaseViewModel
{
    readonly Action<string, int> _callBack;

    public ObservableCollection<ActionsItems> Items { get; }

    public RelationTypesPopupViewModel(Action<string, int> callBack)
    {
        _callBack = callBack;
        Items = new ObservableCollection<ActionsItems>
        {
            new ActionsItems { ActionId = 1, ActionLabel = Localizer.Localize("RelationTypesPopupCompanyText"), ActionIcon = "\ue97f" },
            new ActionsItems { ActionId = 3, ActionLabel = Localizer.Localize("RelationTypesPopupPersonText"), ActionIcon = "\uea22" },
        };
    }

    [RelayCommand]
    async Task ItemTapped(ActionsItems item)
    {
        _callBack(item.ActionLabel.Trim().ToLower(), item.ActionId);
        await Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
