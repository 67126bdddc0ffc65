/*
 * Carries a USER model, set once at construction, as a request answered with a
 * ServerResponse<string>.
 */
using Kapitaal.Models;
namespace Kapitaal.ServiceHandlers.Requests
{
    public class LoginRequest : IRequest<ServerResponse<string>>
    {
        public LoginRequest(USER model)
        {
            Model = model;
        }

        public USER Model { get; }
    }
}
