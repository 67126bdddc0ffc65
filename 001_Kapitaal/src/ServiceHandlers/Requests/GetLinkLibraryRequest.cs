/*
 * A MediatR request that carries a Models.REQ model, named in full; its handler answers with a
 * PagedApiResponse of LinkFolder items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetLinkLibraryRequest : IRequest<PagedApiResponse<LinkFolder>>
    {
        public GetLinkLibraryRequest(Models.REQ model)
        {
            Model = model;
        }

        public Kapitaal.Models.REQ Model { get; }
    }

}
