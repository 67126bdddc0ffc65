/*
 * Fetches bank items for the current user by passing the value stored under "Token" to GET_PONTO
 * and wrapping the returned list in a PagedApiResponse. The request object's contents are never
 * read.
 */
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetBankItemsHandler : IRequestHandler<GetBankItemsRequest, PagedApiResponse<PONTO>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetBankItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<PONTO>> Handle(GetBankItemsRequest request, CancellationToken cancellationToken)
    {
        try
        {
            var uid = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_PONTO(uid);
            // Status OK is set whatever GET_PONTO returns, including null or an empty list.
            return new PagedApiResponse<PONTO>{Result = response, Status = System.Net.HttpStatusCode.OK};
        }
        catch (Exception e)
        {
            // On any exception Result is left unset and the status is BadRequest.
            return new PagedApiResponse<PONTO>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
