/*
 * City with its region; Region starts as an empty instance, never null.
 */
namespace IdentityService.SDK.Models;

public class CityDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string NameAlt { get; set; } = "";
    public Guid RegionId { get; set; }
    public bool IsActive { get; set; }
    public RegionDto Region { get; set; } = new();
}
