/*
 * A MediatR request that carries a REQ model; its handler answers with a PagedApiResponse of INVO
 * items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetInvoiceItemsRequest : IRequest<PagedApiResponse<INVO>>
    {
        public GetInvoiceItemsRequest(REQ model)
        {
            Model = model;
        }

        public REQ Model { get; }
    }

}
