/*
 * Forwards the signed-in user's access token to outgoing requests. The token is copied only when
 * the request already has an Authorization header.
 */
using System.Net.Http.Headers;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;

namespace IdentityService.SDK;

public class AuthorizationMessageHandler : DelegatingHandler
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public AuthorizationMessageHandler(
        IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
        CancellationToken cancelToken)
    {
        if (request.Headers.Authorization != null)
        {
            // Reads the token saved in the current authentication session, so it needs a live
            // HttpContext.
            var token = await _httpContextAccessor.HttpContext!.GetTokenAsync("access_token");
            request.Headers.Authorization = new AuthenticationHeaderValue(request.Headers.Authorization.Scheme, token);
        }

        return await base.SendAsync(request, cancelToken);
    }
}
