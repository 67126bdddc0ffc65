using System.Collections.ObjectModel;
using Kapitaal.Models;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// The logo options sheet: pick a new picture (1) or remove the logo (2). A tap closes the sheet
/// and hands the trimmed, lower-cased label and the id to the caller.
/// </summary>
public partial class LogoOptionsPopupViewModel : BaseViewModel
{
    readonly Action<string, int> _callBack;

    public ObservableCollection<ActionsItems> Items { get; }

    public LogoOptionsPopupViewModel(Action<string, int> callBack)
    {
        _callBack = callBack;
        Items = new ObservableCollection<ActionsItems>
        {
            new() { ActionId = 1, ActionLabel = Localizer.Localize("ActionsPageGalleryText"), ActionIcon = "\ue981" },
            new() { ActionId = 2, ActionLabel = Localizer.Localize("AccountInfoPageDeleteLogoText"), ActionIcon = "\ue947" },
        };
    }

    [RelayCommand]
    async Task ItemTapped(ActionsItems item)
    {
        await Application.Current.MainPage.Navigation.PopModalAsync();
        _callBack?.Invoke(item.ActionLabel.Trim().ToLower(), item.ActionId);
    }
}
