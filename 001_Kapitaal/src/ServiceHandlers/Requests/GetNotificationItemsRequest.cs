/*
 * A MediatR request with no data, answered with a PagedApiResponse of Notif items.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetNotificationItemsRequest : IRequest<PagedApiResponse<Notif>>
    {
        public GetNotificationItemsRequest()
        {
        }
    }

}
