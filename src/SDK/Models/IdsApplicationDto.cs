/*
 * Application record with a numeric Id. The attribute marks DisplayNames as holding JSON text,
 * which only tooling uses.
 */
using System.Diagnostics.CodeAnalysis;

namespace IdentityService.SDK.Models;

public class IdsApplicationDto
{
    public long Id { get; set; }
    public string Url { get; set; } = "";
    public string Logo { get; set; } = "";
    public string LogoAlt { get; set; } = "";

    public string ClientId { get; set; } = "";
    public string DisplayName { get; set; } = "";
    [StringSyntax(StringSyntaxAttribute.Json)] public string DisplayNames { get; set; } = "";
}
