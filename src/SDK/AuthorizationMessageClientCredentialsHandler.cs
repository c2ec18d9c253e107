/*
 * Gets a service token with the OAuth client-credentials grant, caches it, and puts it on outgoing
 * requests. SendAsync first looks in the singleton MyMemoryCache under one fixed key. Only on a
 * miss does it post to the token endpoint, using the settings object registered alongside it.
 * Every handler instance shares that cache, so one token serves all requests until it expires.
 */
using IdentityService.SDK.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using RestSharp;
using System.Net.Http.Headers;

namespace IdentityService.SDK;

public class AuthorizationMessageClientCredentialsHandler : DelegatingHandler
{
    private const string sdkTokenName = "IdentityServicesSDKToken";
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly MyMemoryCache _myMemoryCache;

    public AuthorizationMessageClientCredentialsHandler(
        IHttpContextAccessor httpContextAccessor,
        MyMemoryCache myMemoryCache)
    {
        _httpContextAccessor = httpContextAccessor;
        _myMemoryCache = myMemoryCache;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        // Only requests that already carry an Authorization header are changed; others pass
        // through untouched.
        if (request.Headers.Authorization != null)
        {
            if (!_myMemoryCache.Cache.TryGetValue(sdkTokenName, out TokenResponse? tokenResponse))
            {
                // Settings come from the current request's services, so a token fetch needs an
                // active HTTP context.
                var config = _httpContextAccessor.HttpContext.RequestServices
                    .GetRequiredService<MitatiaIdentityServicesApiSettings>();

                var client = new RestClient(new RestClientOptions(config.IdentityServerBaseUrl)
                {
                    MaxTimeout = -1
                });

                var rr = new RestRequest(config.IdentityServerTokenUrl, Method.Post);
                rr.AddHeader("content-type", "application/x-www-form-urlencoded");
                rr.AddParameter("grant_type", "client_credentials");
                rr.AddParameter("client_id", config.ClientId);
                rr.AddParameter("client_secret", config.ClientSecret);
                // Each scope is added as its own scope form field.
                config.Scopes?.ToList().ForEach(s => { rr.AddParameter("scope", s); });

                tokenResponse = client.Post<TokenResponse>(rr);

                // The entry is dropped 20 seconds before the token expires, so a cached token is
                // not used right at its expiry; e.g. ExpiresIn 3600 gives 3580 seconds. If no
                // response is parsed, the entry lasts 100 seconds.
                var cacheEntryOptions = new MemoryCacheEntryOptions()
                    .SetAbsoluteExpiration(
                        DateTime.Now.AddSeconds(tokenResponse != null ? tokenResponse.ExpiresIn - 20 : 100))
                    .SetPriority(CacheItemPriority.High)
                    .SetSlidingExpiration(
                        TimeSpan.FromSeconds(tokenResponse != null ? tokenResponse.ExpiresIn - 20 : 100))
                    .SetSize(1);

                _myMemoryCache.Cache.Set(sdkTokenName, tokenResponse, cacheEntryOptions);
            }


            // Keeps the caller's scheme and replaces only the credential.
            request.Headers.Authorization = new AuthenticationHeaderValue(request.Headers.Authorization.Scheme,
                tokenResponse?.AccessToken);
        }


        return await base.SendAsync(request, cancellationToken);
    }
}
