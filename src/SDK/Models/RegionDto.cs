/*
 * Region record linked to its country by CountryId; Name and NameAlt stay null until assigned.
 */
namespace IdentityService.SDK.Models;

public class RegionDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;
    public string NameAlt { get; set; } = null!;
    public Guid CountryId { get; set; }
    public bool IsActive { get; set; }
}
