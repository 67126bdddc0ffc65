/*
 * Lists the transactions of the bank set through Init, fetched page by page via the mediator.
 * Tapping a transaction shows its details in an alert titled with its date.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Models;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;

namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class BankTransactionPageViewModel : ListViewModelBase<PagedApiResponse<Transaction>, Transaction>
{
    private IMediator _mediator;

    public BankTransactionPageViewModel(IMediator mediator)
    {
        _mediator = mediator;
    }
    public PONTO Ponto { get; set; }
    protected override Func<Task<PagedApiResponse<Transaction>>> ApiManagerMethod => () =>
    {
        // These flags are reset on every fetch: explicit paging on, incremental loading off. The
        // request uses the current PageIndex and DynamicPageSize.
        CanUseIncrementalLoading = false;
        HasMoreData = true;
        HasPaging = true;
        IsLoaded = true; 
        return _mediator.Send(new GetBankTransactionsRequest(Ponto, PageIndex, this.DynamicPageSize));
    };

    internal void Init(PONTO ponto)
    {
        // Must be called before ReloadAsync, since the fetch reads Ponto.
        Ponto = ponto;
    }

    [RelayCommand]
    private async Task ItemTapped(Transaction param)
    {
        await BlockUserInputAndExecute(async () =>
        {
            // The description, amount, counterpart and remittance text are joined with spaces into
            // the alert body.
            string body = param.description + " " +param.AMMOUNT + " " + param.counterpartName + " " + param.remittanceInformation + " ";
            await DialogService.AlertAsync((bool isClosed) =>
            {

            }, param.DATE.ToString("dd/MM/yyyy"), body, "", "");
        });
    }
}
