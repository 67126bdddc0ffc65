/*
 * Lists payments by setting the request model's UID from the value stored under "Token", calling
 * GET_Payments and wrapping the list in a PagedApiResponse with status OK.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetPayItemsHandler : IRequestHandler<GetPaymentItemsRequest, PagedApiResponse<PAY>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetPayItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<PAY>> Handle(GetPaymentItemsRequest request, CancellationToken cancellationToken)
    {
        try
        {
            // The caller's model is changed in place, and a null Model throws into the catch.
            request.Model.UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_Payments(request.Model);
            return new PagedApiResponse<PAY>{Result = response, Status = System.Net.HttpStatusCode.OK};
        }
        catch (Exception e)
        {
            // Any exception gives BadRequest with Result left unset.
            return new PagedApiResponse<PAY>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
