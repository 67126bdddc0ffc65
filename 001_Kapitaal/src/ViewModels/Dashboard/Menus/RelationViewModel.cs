using CommunityToolkit.Mvvm.Messaging;
using Kapitaal.Models;

namespace Kapitaal.ViewModels.Dashboard.Menus;

/// <summary>
/// The relation picker of an invoice: lists the relations and sends the tapped one back in a
/// RelationItemMessage.
/// </summary>
public partial class RelationViewModel : ListViewModelBase<PagedApiResponse<Relation>, Relation>
{
    private readonly IMediator _mediator;

    public RelationViewModel(IMediator mediator)
    {
        _mediator = mediator;
        ShouldGoBackOnBackCommand = true;
    }

    protected override Func<Task<PagedApiResponse<Relation>>> ApiManagerMethod =>
        () => _mediator.Send(new GetRelationItemsRequest(new REQ()));

    [RelayCommand]
    private async Task Select(Relation relation)
    {
        WeakReferenceMessenger.Default.Send(new RelationItemMessage(relation));
        await Shell.Current.GoToAsync("..");
    }
}
