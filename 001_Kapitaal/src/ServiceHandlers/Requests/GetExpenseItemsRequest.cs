/*
 * A MediatR request that carries a REQ model; its handler answers with a PagedApiResponse of
 * MAIN_INPUT items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetExpenseItemsRequest : IRequest<PagedApiResponse<MAIN_INPUT>>
    {
        public GetExpenseItemsRequest(REQ model)
        {
            Model = model;
        }

        public REQ Model { get; }
    }

}
