/*
 * Fetches notifications for the current user by passing the value stored under "Token" to
 * GET_NOTIF and wrapping the list with status OK. The request object itself is not read.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetNotificationItemsHandler : IRequestHandler<GetNotificationItemsRequest, PagedApiResponse<Notif>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetNotificationItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<Notif>> Handle(GetNotificationItemsRequest request, CancellationToken cancellationToken)
    {
        try
        {
            var UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_NOTIF(UID);
            // OK is reported for any non-throwing call, even when the list is null or empty.
            return new PagedApiResponse<Notif>{Result = response, Status = System.Net.HttpStatusCode.OK};
        }
        catch (Exception e)
        {
            // Any exception gives BadRequest with Result left unset.
            return new PagedApiResponse<Notif>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
