/*
 * Plain data shape for a country with its names, status flags and nested regions.
 */
namespace IdentityService.SDK.Models;

public class CountryDto
{
    public Guid Id { get; set; }

    public string Name { get; set; } = "";
    public string? NameAlt { get; set; }


    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    public List<RegionDto> Regions { get; set; } = new();
    public bool IsActive { get; set; }


    public bool IsNational { get; set; }
}
