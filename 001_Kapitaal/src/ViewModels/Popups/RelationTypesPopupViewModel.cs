using Kapitaal.Models;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// The relation type sheet: company (1) or person (3); CreateRelationViewModel compares the label
/// it gets back with these texts.
/// </summary>
public class RelationTypesPopupViewModel(Action<string, int> callBack) : OptionsPopupViewModel(callBack,
    new ActionsItems { ActionId = 1, ActionLabel = Localizer.Localize("RelationTypesPopupCompanyText"), ActionIcon = "\ue97f" },
    new ActionsItems { ActionId = 3, ActionLabel = Localizer.Localize("RelationTypesPopupPersonText"), ActionIcon = "\uea22" })
{
}
