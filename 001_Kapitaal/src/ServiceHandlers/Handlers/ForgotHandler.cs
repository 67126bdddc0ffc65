/*
 * Forwards a forgot-password model to USER_forgot_password and returns its server response
 * unchanged, reading no stored value and needing only the API manager.
 */
using Kapitaal.Service;

namespace Kapitaal.ServiceHandlers.Handlers;

public class ForgotHandler : IRequestHandler<ForgotRequest, ServerResponse<string>>
{
    private readonly API_Manager _apiManager;

    public ForgotHandler(API_Manager apiManager)
    {
        _apiManager = apiManager;
    }

    public async Task<ServerResponse<string>> Handle(ForgotRequest request, CancellationToken cancellationToken)
    {
        try
        {
            return await _apiManager.USER_forgot_password(request.Model);
        }
        catch (Exception e)
        {
            // On any exception the caller gets a response with status BadRequest and no other
            // fields set.
            return new ServerResponse<string>{Status = System.Net.HttpStatusCode.BadRequest};
        }
    }
}
