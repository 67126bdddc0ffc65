/*
 * A MediatR request that carries the INVO model to delete; its handler answers with a bool.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class DeleteInvoiceRequest : IRequest<bool>
    {

        public DeleteInvoiceRequest(INVO model)
        {
            Model = model;
        }

        public INVO Model { get; }
    }

}
