/*
 * Declares a class whose constructor accepts an API manager and a storage service but does not
 * store them.
 */
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class GetRevenuesItemsHandler
{
    public GetRevenuesItemsHandler(API_Manager apiManager, IStorageService storageService)
    {
        
    }
}
