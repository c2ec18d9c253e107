/*
 * Newtonsoft serializes id as "value" and text as "label".
 */
using Newtonsoft.Json;

namespace IdentityService.SDK.Models;

public class LookupDictionary
{
    [JsonProperty("value")] public string id { get; set; }

    [JsonProperty("label")] public string text { get; set; }
}
