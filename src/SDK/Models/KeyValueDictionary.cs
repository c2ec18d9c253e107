/*
 * Plain string key and value pair.
 */
namespace IdentityService.SDK.Models;

public class KeyValueDictionary
{
    public string Key { get; set; }

    public string Value { get; set; }
}
