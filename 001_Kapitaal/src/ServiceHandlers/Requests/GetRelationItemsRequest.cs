/*
 * A MediatR request that carries a REQ model; its handler answers with a PagedApiResponse of
 * Relation items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetRelationItemsRequest : IRequest<PagedApiResponse<Relation>>
    {
        public GetRelationItemsRequest(REQ model)
        {
            Model = model;
        }

        public REQ Model { get; }
    }

}
