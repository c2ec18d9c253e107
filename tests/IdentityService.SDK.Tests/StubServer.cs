/*
 * Hosts the stub Identity Service in the test process on a real loopback Kestrel port. It also
 * builds caller-side service providers that behave like an app in the middle of a request. A
 * caller provider holds whatever SDK registration a test passes in, plus a fake
 * IAuthenticationService that hands out a given access token. Its IHttpContextAccessor is given a
 * context whose RequestServices is that same provider. StubTests ties these together: one server
 * per test class, a new user id per test, and a token fetched from /connect/token before each
 * test.
 */
using System.Net.Http.Json;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;

namespace IdentityService.SDK.Tests;

// The stand-in Identity Service, started in-process on a loopback port.
public class StubServer : WebApplicationFactory<Program>
{
    public const string ClientId = "resume-service";
    public const string ClientSecret = "resume-secret";

    public StubServer()
    {
        // Port 0 lets the system pick a free port. A real socket is needed because the SDK clients
        // live in separate service providers and reach the stub by Url, not through the factory's
        // in-memory handler.
        UseKestrel(0);
        StartServer();
        // Any trailing slash is trimmed so that Url + "/path" gives a single slash.
        Url = CreateClient().BaseAddress!.ToString().TrimEnd('/');
    }

    public string Url { get; }

    /// <summary>
    /// The stub grants this token only if its Clients configuration maps ClientId to ClientSecret.
    /// Because the stub accepts any token it issued on every /api route, tests use this one as the
    /// signed-in user's token.
    /// </summary>
    public async Task<string> TokenAsync()
    {
        using var response = await CreateClient().PostAsync("/connect/token", new FormUrlEncodedContent(
            new Dictionary<string, string>
            {
                ["grant_type"] = "client_credentials", ["client_id"] = ClientId, ["client_secret"] = ClientSecret
            }));
        // The values come back as JsonElement, whose ToString gives the bare text of a JSON
        // string.
        return (await response.Content.ReadFromJsonAsync<Dictionary<string, object>>())!["access_token"].ToString()!;
    }

    // The caller's part: an app inside a request, whose user signed in with userToken as "access_token".
    public static IServiceProvider Caller(Action<IServiceCollection> register, string? userToken = null)
    {
        var services = new ServiceCollection();
        register(services);
        // This is added after register, so if the registration also added an
        // IAuthenticationService, this one is registered last and is the one GetRequiredService
        // resolves.
        services.AddSingleton<IAuthenticationService>(new SignedInUser(userToken));
        var provider = services.BuildServiceProvider();
        // This requires register to have added IHttpContextAccessor. With RequestServices set,
        // code that reads tokens from the current request finds SignedInUser there.
        provider.GetRequiredService<IHttpContextAccessor>().HttpContext =
            new DefaultHttpContext { RequestServices = provider };
        return provider;
    }

    private class SignedInUser(string? token) : IAuthenticationService
    {
        /// <summary>
        /// The scheme is ignored, so every scheme gets the same answer: NoResult when there is no
        /// token, otherwise a ticket whose properties hold the token under "access_token", where
        /// GetTokenAsync("access_token") finds it.
        /// </summary>
        public Task<AuthenticateResult> AuthenticateAsync(HttpContext context, string? scheme)
        {
            if (token == null) return Task.FromResult(AuthenticateResult.NoResult());
            var properties = new AuthenticationProperties();
            properties.StoreTokens([new AuthenticationToken { Name = "access_token", Value = token }]);
            return Task.FromResult(AuthenticateResult.Success(
                new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity("test")), properties, "test")));
        }

        /// <summary>
        /// Challenge, forbid, sign-in and sign-out throw, so any SDK path that tries them fails at
        /// once instead of passing silently.
        /// </summary>
        public Task ChallengeAsync(HttpContext context, string? scheme, AuthenticationProperties? properties) =>
            throw new NotSupportedException();

        public Task ForbidAsync(HttpContext context, string? scheme, AuthenticationProperties? properties) =>
            throw new NotSupportedException();

        public Task SignInAsync(HttpContext context, string? scheme, ClaimsPrincipal principal,
            AuthenticationProperties? properties) => throw new NotSupportedException();

        public Task SignOutAsync(HttpContext context, string? scheme, AuthenticationProperties? properties) =>
            throw new NotSupportedException();
    }
}

// A test class against the stand-in, for one new user whose signed-in token the stand-in issued.
public abstract class StubTests(StubServer stub) : IClassFixture<StubServer>, IAsyncLifetime
{
    protected readonly StubServer Stub = stub;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own user id, and profiles
    /// left by earlier tests on the shared server never match it.
    /// </summary>
    protected readonly string UserId = Guid.NewGuid().ToString();
    protected string? UserToken;

    /// <summary>
    /// Runs before each test. The token stays valid only for the stub's configured
    /// TokenLifetimeSeconds.
    /// </summary>
    public async Task InitializeAsync() => UserToken = await Stub.TokenAsync();

    public Task DisposeAsync() => Task.CompletedTask;

    /// <summary>
    /// Builds a fresh caller provider on every call, using the user flavor of
    /// SetupIdentityServiceApi and this test's token.
    /// </summary>
    protected T UserApi<T>() where T : notnull =>
        StubServer.Caller(s => s.SetupIdentityServiceApi(Stub.Url), UserToken).GetRequiredService<T>();

    /// <summary>
    /// All fields are fixed apart from the first name and the firstName + "En" value, which come
    /// from the argument.
    /// </summary>
    protected Task<Models.UserProfileDto> AddProfile(string firstName) =>
        UserApi<IUsersApi>().AddUserProfile(new Models.Commands.AddUserProfileCommand(UserId, firstName, "Fahad",
            "Alqahtani", "Male", new DateOnly(2001, 5, 1), Guid.NewGuid(), "1012345678", firstName + "En", "FahadEn",
            "AlqahtaniEn", Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "0500000001", "0500000002"));
}
