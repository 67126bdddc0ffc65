/*
 * Returns invoice entries by setting the request model's UID from the value stored under "Token",
 * passing it to GET_INVO and wrapping the list in a PagedApiResponse with status OK.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetInvoiceItemsHandler : IRequestHandler<GetInvoiceItemsRequest, PagedApiResponse<INVO>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetInvoiceItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<INVO>> Handle(GetInvoiceItemsRequest request, CancellationToken cancellationToken)
    {
        try
        {
            // This mutates the caller's model, and a null Model throws straight into the catch.
            request.Model.UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_INVO(request.Model);
            return new PagedApiResponse<INVO>{Result = response, Status = System.Net.HttpStatusCode.OK};
        }
        catch (Exception e)
        {
            // Any exception yields BadRequest with Result left unset.
            return new PagedApiResponse<INVO>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
