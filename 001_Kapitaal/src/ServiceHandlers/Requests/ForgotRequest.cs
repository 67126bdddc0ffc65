/*
 * Wraps a ForgotPassword model, fixed at construction, as a request whose response type is
 * ServerResponse<string>.
 */
using Kapitaal.Models;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class ForgotRequest : IRequest<ServerResponse<string>>
    {
        public ForgotRequest(ForgotPassword model)
        {
            Model = model;
        }

        public ForgotPassword Model { get; }
    }
}
