/*
 * Loads link-library folders by setting the request model's UID from the value stored under
 * "Token", calling GetLinkLibraryFolder and wrapping the list in a PagedApiResponse with status
 * OK.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetLinkLibraryFolderHandler : IRequestHandler<GetLinkLibraryRequest, PagedApiResponse<LinkFolder>>
{
    private readonly API_Manager _apiManager;
    private readonly IStorageService _storage;

    public GetLinkLibraryFolderHandler(API_Manager apiManager, IStorageService storageService)
    {
        _apiManager = apiManager;
        _storage = storageService;
    }

    public async Task<PagedApiResponse<LinkFolder>> Handle(GetLinkLibraryRequest request, CancellationToken cancellationToken)
    {
        try
        {
            // The caller's model is changed in place, and a null Model throws into the catch.
            request.Model.UID = _storage.GetValue("Token", "");
            var response = await _apiManager.GetLinkLibraryFolder(request.Model);
            return new PagedApiResponse<LinkFolder> { Result = response, Status = System.Net.HttpStatusCode.OK };
        }
        catch (Exception e)
        {
            // Any exception returns BadRequest with Result left unset, so callers should check
            // Status before reading Result.
            return new PagedApiResponse<LinkFolder> { Status = System.Net.HttpStatusCode.BadRequest };
        }
    }
}
