/*
 * Holds the API base URL, the token endpoint location and the client credentials and scopes used
 * in the client-credentials token request.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK;

public class MitatiaIdentityServicesApiSettings
{
    [Required] public string Url { get; set; }

    [Required] public string IdentityServerBaseUrl { get; set; }

    [Required] public string IdentityServerTokenUrl { get; set; }

    [Required] public string ClientId { get; set; }

    [Required] public string ClientSecret { get; set; }

    [Required] public string[] Scopes { get; set; }
}
