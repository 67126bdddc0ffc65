/*
 * A MediatR request that carries an INVO model; its handler answers with an INVO_PDF.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetInvoicePdfRequest : IRequest<INVO_PDF>
    {

        public GetInvoicePdfRequest(INVO model)
        {
            Model = model;
        }

        public INVO Model { get; }
    }

}
