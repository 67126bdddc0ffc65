/*
 * Requests a token for the given USER through USER_Ask_Token and passes the server response back.
 * It reads no stored value and needs only the API manager.
 */
using System.Net;
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class LoginHandler : IRequestHandler<LoginRequest, ServerResponse<string>>
{
    private readonly API_Manager _apiManager;

    public LoginHandler(API_Manager apiManager)
    {
        _apiManager = apiManager;
    }

    public async Task<ServerResponse<string>> Handle(LoginRequest request, CancellationToken cancellationToken)
    {
        try
        {
            var response = await _apiManager.USER_Ask_Token(request.Model);

            // A null reply becomes a BadRequest response, as does any exception below, so the
            // caller always receives a non-null object.
            if (response == null)
            {
                return new ServerResponse<string>{Status = System.Net.HttpStatusCode.BadRequest};
            }

            return response;
        }
        catch (Exception e)
        {
            return new ServerResponse<string>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
