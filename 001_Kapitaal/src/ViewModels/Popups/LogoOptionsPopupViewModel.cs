using Kapitaal.Models;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// The logo options sheet: pick a new picture (1) or remove the logo (2).
/// </summary>
public class LogoOptionsPopupViewModel(Action<string, int> callBack) : OptionsPopupViewModel(callBack,
    new ActionsItems { ActionId = 1, ActionLabel = Localizer.Localize("ActionsPageGalleryText"), ActionIcon = "\ue981" },
    new ActionsItems { ActionId = 2, ActionLabel = Localizer.Localize("AccountInfoPageDeleteLogoText"), ActionIcon = "\ue947" })
{
}
