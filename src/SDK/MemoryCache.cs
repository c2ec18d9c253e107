/*
 * Holds the token cache; its 1024 size limit counts each size-1 entry.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;

namespace IdentityService.SDK;

public class MyMemoryCache
{
    public MemoryCache Cache { get; } = new(new MemoryCacheOptions
    {
        SizeLimit = 1024
    });
}
