/*
 * Registers the Refit API clients in dependency injection. The first overload points four clients
 * at one base URL and sends each one through AuthorizationMessageHandler, which passes the user's
 * token along. The second registers one client that uses the client-credentials handler. Its
 * settings and token cache are singletons, so all pipelines share one cached token.
 */
using System.Net.Http.Headers;
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace IdentityService.SDK;

public static class IdentityServiceApiExtensions
{
    public static IServiceCollection SetupIdentityServiceApi(this IServiceCollection services,
        string identityServiceBaseUrl)
    {
        services.AddHttpContextAccessor();
        // Message handlers are registered as transient because the HTTP client factory builds a
        // new handler for each pipeline it creates.
        services.AddTransient<AuthorizationMessageHandler>();

        services.AddRefitClient<IIdentityServerUserApi>()
            .ConfigureHttpClient(client => { client.BaseAddress = new Uri(identityServiceBaseUrl); })
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<ISharedApi>()
            .ConfigureHttpClient(client => { client.BaseAddress = new Uri(identityServiceBaseUrl); })
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IFilesApi>()
            .ConfigureHttpClient(client => { client.BaseAddress = new Uri(identityServiceBaseUrl); })
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IUsersApi>()
            .ConfigureHttpClient(client => { client.BaseAddress = new Uri(identityServiceBaseUrl); })
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        return services;
    }


    public static IServiceCollection SetupIdentityServiceApi(
        this IServiceCollection services,
        MitatiaIdentityServicesApiSettings settings)
    {
        services.AddHttpContextAccessor();
        // Must be a singleton, or each handler would get its own empty cache and fetch a new token
        // every time.
        services.AddSingleton<MyMemoryCache>();
        services.AddSingleton(settings);
        services.AddTransient<AuthorizationMessageClientCredentialsHandler>();

        services.AddRefitClient<IResumeUserApi>()
            .ConfigureHttpClient(client => { client.BaseAddress = new Uri(settings.Url); })
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        return services;
    }
}
