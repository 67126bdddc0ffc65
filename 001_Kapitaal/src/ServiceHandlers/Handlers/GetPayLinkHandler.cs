/*
 * Gets a payment link string for one item by sending GET_Payment_LINK a REQ that holds the value
 * stored under "Token" and the model's ID.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetPayLinkHandler : IRequestHandler<GetPaymentLinkRequest, string>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetPayLinkHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<string> Handle(GetPaymentLinkRequest request, CancellationToken cancellationToken)
    {
        try
        {
            var response = await _apiManager.GET_Payment_LINK(new REQ
            {
                UID = _storage.GetValue("Token",""),
                ID = request.Model.ID,
            });

            return response;
        }
        catch (Exception e)
        {
            // On any exception the handler returns null, so callers should treat a null result as
            // no link.
            return null;
        }
    }
}
