/*
 * A MediatR request that carries a REQ model; its handler answers with a PagedApiResponse of PAY
 * items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetPaymentItemsRequest : IRequest<PagedApiResponse<PAY>>
    {
        public GetPaymentItemsRequest(REQ model)
        {
            Model = model;
        }

        public REQ Model { get; }
    }

}
