/*
 * Nationality lookup; Name and NameAlt start as null despite non-nullable types.
 */
namespace IdentityService.SDK.Models;

public class NationalityDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;
    public string NameAlt { get; set; } = null!;
    public bool IsNational { get; set; }
    public bool IsActive { get; set; }
}
