/*
 * A MediatR request with no data, answered with a PagedApiResponse of PONTO items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetBankItemsRequest : IRequest<PagedApiResponse<PONTO>>
    {
        public GetBankItemsRequest()
        {
        }
    }

}
