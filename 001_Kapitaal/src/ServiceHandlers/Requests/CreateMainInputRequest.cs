/*
 * A MediatR request that carries a MAIN_INPUT model; the handler registered for it answers with a
 * bool.
 */
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class CreateMainInputRequest : IRequest<bool>
    {

        public CreateMainInputRequest(MAIN_INPUT model)
        {
            Model = model;
        }

        public MAIN_INPUT Model { get; }
    }

}
