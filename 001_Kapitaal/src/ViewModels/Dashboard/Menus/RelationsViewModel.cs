using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Views.Dashboard.MenuPages;

namespace Kapitaal.ViewModels.Dashboard.Menus;

/// <summary>
/// The relations list (MessageboxPage): rows show the form fields (RelationsItems), while edit
/// and delete hand on the relation the server sent.
/// </summary>
public partial class RelationsViewModel : ListViewModelBase<PagedApiResponse<RelationsItems>, RelationsItems>
{
    readonly IMediator _mediator;
    List<Relation> relations = new();

    public RelationsViewModel(IMediator mediator)
    {
        _mediator = mediator;
    }

    protected override Func<Task<PagedApiResponse<RelationsItems>>> ApiManagerMethod => async () =>
    {
        var response = await _mediator.Send(new GetRelationItemsRequest(new REQ()));
        relations = response.Result ?? new List<Relation>();
        return new PagedApiResponse<RelationsItems>
        {
            Result = relations.Select(r => new RelationsItems(r)).ToList(),
            Status = response.Status
        };
    };

    Relation Find(RelationsItems item) => relations.FirstOrDefault(r => r.Id == item.Relation_id);

    [RelayCommand]
    Task CreateRelation() => Shell.Current.GoToAsync(nameof(CreateRelationPage));

    [RelayCommand]
    Task EditRelation(RelationsItems item) =>
        Shell.Current.GoToAsync(nameof(CreateRelationPage), new Dictionary<string, object> { ["REL"] = Find(item) });

    [RelayCommand]
    async Task DeleteRelation(RelationsItems item)
    {
        await BlockUserInputAndExecute(async () =>
        {
            await DialogService.ShowConfirmationAsync(async isYes =>
            {
                if (!isYes || !await ConnectivityHelper.IsInternetAvailable())
                    return;
                // A failed delete shows nothing, as for the other lists.
                if (await _mediator.Send(new DeleteRelationRequest(Find(item))))
                {
                    await DialogService.AlertAsync(_ => { }, Localizer.Localize("AlertText"), Localizer.Localize("DeleteRelationSuccessMessage"), "", "");
                    await ReloadAsync();
                }
            }, Localizer.Localize("DeleteRelationTitle"), Localizer.Localize("DeleteRelationAlertMessage"));
        });
    }
}
