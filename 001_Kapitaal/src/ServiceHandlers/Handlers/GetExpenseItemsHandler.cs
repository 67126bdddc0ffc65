/*
 * Returns expense entries by stamping the request model's UID with the value stored under "Token",
 * sending it to GET_MAIN_INPUT_TYPE and wrapping the list in a PagedApiResponse with status OK.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetExpenseItemsHandler : IRequestHandler<GetExpenseItemsRequest, PagedApiResponse<MAIN_INPUT>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetExpenseItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<MAIN_INPUT>> Handle(GetExpenseItemsRequest request, CancellationToken cancellationToken)
    {
        try
        {
            // This overwrites UID on the caller's own model, so any UID already set there is
            // replaced, and a null Model throws into the catch below.
            request.Model.UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_MAIN_INPUT_TYPE(request.Model);
            return new PagedApiResponse<MAIN_INPUT>{Result = response, Status = System.Net.HttpStatusCode.OK};
        }
        catch (Exception e)
        {
            // Any exception gives BadRequest with Result left unset.
            return new PagedApiResponse<MAIN_INPUT>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
