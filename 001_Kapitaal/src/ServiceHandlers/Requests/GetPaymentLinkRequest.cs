/*
 * A MediatR request that carries a settable PAY model; its handler answers with a string.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetPaymentLinkRequest : IRequest<string>
    {

        public GetPaymentLinkRequest(PAY model)
        {
            Model = model;
        }
        public PAY Model { get; set; }
    }

}
