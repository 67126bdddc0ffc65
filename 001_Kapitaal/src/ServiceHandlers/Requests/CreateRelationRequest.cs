/*
 * A MediatR request that carries a Relation model; the handler registered for it answers with a
 * bool.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class CreateRelationRequest : IRequest<bool>
    {

        public CreateRelationRequest(Relation model)
        {
            Model = model;
        }

        public Relation Model { get; }
    }

}
