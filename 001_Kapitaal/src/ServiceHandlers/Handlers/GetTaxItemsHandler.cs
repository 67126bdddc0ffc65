/*
 * Returns tax items by setting the request model's UID from the value stored under "Token",
 * calling GET_ANGV and wrapping the ANG_ITEM list in a PagedApiResponse with status OK.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetTaxItemsHandler : IRequestHandler<GetTaxItemsRequest, PagedApiResponse<ANG_ITEM>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetTaxItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<ANG_ITEM>> Handle(GetTaxItemsRequest request, CancellationToken cancellationToken)
    {
        try
        {
            // The caller's model is changed in place, and a null Model throws into the catch.
            request.Model.UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_ANGV(request.Model);
            return new PagedApiResponse<ANG_ITEM>{Result = response, Status = System.Net.HttpStatusCode.OK};
        }
        catch (Exception e)
        {
            // Any exception gives BadRequest with Result left unset.
            return new PagedApiResponse<ANG_ITEM>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
