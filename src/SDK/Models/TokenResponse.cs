/*
 * Token reply whose snake_case JSON fields map to these properties under System.Text.Json; a
 * missing expires_in reads as 0.
 */
using System.Text.Json.Serialization;

namespace IdentityService.SDK.Models;

public class TokenResponse
{
    [JsonPropertyName("access_token")] public string AccessToken { get; set; } = "";

    [JsonPropertyName("expires_in")] public int ExpiresIn { get; set; }
}
