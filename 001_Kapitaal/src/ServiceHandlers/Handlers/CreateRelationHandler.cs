/*
 * Creates a relation by writing the value stored under "Token" (empty string if absent) into the
 * model's UserId and returning the boolean result of Create_RELATION.
 */
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class CreateRelationHandler : IRequestHandler<CreateRelationRequest, bool>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public CreateRelationHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<bool> Handle(CreateRelationRequest request, CancellationToken cancellationToken)
    {
        try
        {
            request.Model.UserId = _storage.GetValue("Token", "");
            return await _apiManager.Create_RELATION(request.Model);
        }
        catch (Exception e)
        {
            // A thrown exception and a false reply from the API both reach the caller as false.
            return false;
        }
    }
}
