/*
 * A MediatR request that carries a REQ model; its handler answers with a PagedApiResponse of
 * ANG_ITEM items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetTaxItemsRequest : IRequest<PagedApiResponse<ANG_ITEM>>
    {
        public GetTaxItemsRequest(REQ model)
        {
            Model = model;
        }

        public REQ Model { get; }
    }

}
