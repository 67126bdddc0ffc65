/*
 * Loads one page of bank transactions for an account. It builds a REQ from the value stored under
 * "Token", the account's BACC_ID and the requested page size and index. BankHelper then fetches
 * the transactions from both that REQ and the original PontoModel. The list comes back with status
 * OK, and any exception gives a BadRequest response with no Result.
 */
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetBankTransationsHandler : IRequestHandler<GetBankTransactionsRequest, PagedApiResponse<Transaction>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetBankTransationsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<Transaction>> Handle(GetBankTransactionsRequest request, CancellationToken cancellationToken)
    {
        try
        {

            // Paging values pass through unchanged; for example Size 20 and Index 2 give P_size 20
            // and P_index 2. ID names the account whose transactions are asked for.
            var model = new REQ
            {
                UID = _storage.GetValue("Token", ""),
                ID = request.PontoModel?.BACC_ID,
                P_size = request.Size,
                P_index = request.Index
            };

            // A new BankHelper is built around the shared API manager on every call. PontoModel
            // may be null at this point, in which case the ID set above is null too.
            var response = await new BankHelper(_apiManager).GET_TRANSACTIONS(request.PontoModel, model);
            return new PagedApiResponse<Transaction> { Result = response, Status = System.Net.HttpStatusCode.OK };
             
        }
        catch (Exception e)
        {
            return new PagedApiResponse<Transaction>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
