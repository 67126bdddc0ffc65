/*
 * Deletes an invoice by copying the value stored under "Token" into the model's UserId and
 * returning the boolean result of DELETE_INVO_LOW.
 */
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class DeleteInvoiceHandler : IRequestHandler<DeleteInvoiceRequest, bool>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public DeleteInvoiceHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<bool> Handle(DeleteInvoiceRequest request, CancellationToken cancellationToken)
    {
        try
        {
            var uid = _storage.GetValue("Token", "");
            // The model is changed in place, so the caller's request model still holds this UserId
            // after the call.
            request.Model.UserId = uid;
            return await _apiManager.DELETE_INVO_LOW(request.Model);
        }
        catch (Exception e)
        {
            // Any exception, including one from a null Model, is swallowed and reported as false.
            return false;
        }
    }
}
