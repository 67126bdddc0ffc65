/*
 * A MediatR request that carries an INPUT model; its handler answers with an INPUT.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetPdfRequest : IRequest<INPUT>
    {

        public GetPdfRequest(INPUT model)
        {
            Model = model;
        }

        public INPUT Model { get; }
    }

}
