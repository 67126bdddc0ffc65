/*
 * Fetches a file by setting the request model's UID from the value stored under "Token" and
 * returning the INPUT object from GET_ANY_FILE as it is.
 */
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetPdfRequestHandler : IRequestHandler<GetPdfRequest, INPUT>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetPdfRequestHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<INPUT> Handle(GetPdfRequest request, CancellationToken cancellationToken)
    {
        try
        {
            request.Model.UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GET_ANY_FILE(request.Model);
            return response;
        }
        catch (Exception e)
        {
            // Any exception, including one from a null Model, returns null in place of the file.
            return null;
        }
    }
}
