/*
 * Handles a create request by writing the value stored under "Token" (empty string if absent) into
 * the model's UID and returning the boolean result of Create_MAIN_INPUT.
 */
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class CreateMainInputHandler : IRequestHandler<CreateMainInputRequest, bool>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public CreateMainInputHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<bool> Handle(CreateMainInputRequest request, CancellationToken cancellationToken)
    {
        try
        {
            // UID is overwritten on the caller's own model object, so any UID set earlier is
            // replaced.
            request.Model.UID = _storage.GetValue("Token", "");
            return await _apiManager.Create_MAIN_INPUT(request.Model);
        }
        catch (Exception e)
        {
            // Any exception, including one from a null Model, is reported as false.
            return false;
        }
    }
}
