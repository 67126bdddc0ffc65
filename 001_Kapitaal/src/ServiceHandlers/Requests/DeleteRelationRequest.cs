/*
 * A MediatR request that carries the Relation model to delete; its handler answers with a bool.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class DeleteRelationRequest : IRequest<bool>
    {

        public DeleteRelationRequest(Relation model)
        {
            Model = model;
        }

        public Relation Model { get; }
    }

}
