/*
 * Deletes a relation by copying the value stored under "Token" into the model's UserId and
 * returning the boolean result of Delete_RELATION.
 */
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class DeleteRelationHandler : IRequestHandler<DeleteRelationRequest, bool>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public DeleteRelationHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<bool> Handle(DeleteRelationRequest request, CancellationToken cancellationToken)
    {
        try
        {
            var uid = _storage.GetValue("Token", "");
            // The value goes into UserId rather than UID, matching the field the relation model
            // exposes.
            request.Model.UserId = uid;
            return await _apiManager.Delete_RELATION(request.Model);
        }
        catch (Exception e)
        {
            // Any exception, including one from a null Model, becomes false.
            return false;
        }
    }
}
