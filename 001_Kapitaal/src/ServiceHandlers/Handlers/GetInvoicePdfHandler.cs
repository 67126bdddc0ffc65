/*
 * Fetches an invoice's PDF object by building a REQ from the value stored under "Token" and the
 * model's Id, then returns GET_INVO_PDF_OBJ's result directly. Any exception returns null.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetInvoicePdfHandler : IRequestHandler<GetInvoicePdfRequest, INVO_PDF>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetInvoicePdfHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<INVO_PDF> Handle(GetInvoicePdfRequest request, CancellationToken cancellationToken)
    {


        try
        {
            var uid = _storage.GetValue("Token", "");
            // WHERE holds a new random four-digit value on every call, from 1000 to 9998, because
            // Random.Next excludes its upper bound.
            var response = await _apiManager.GET_INVO_PDF_OBJ(new REQ
            {
                UID = uid,
                ID = request.Model.Id,
                WHERE = $"{new Random().Next(1000, 9999)}",
            });

            return response;
        }
        catch (Exception e)
        {
            return null;
        }
    }
}
