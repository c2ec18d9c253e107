/*
 * Relation type lookup; Name and NameAlt start as null despite non-nullable types.
 */
namespace IdentityService.SDK.Models;

public class RelationTypeDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;
    public string NameAlt { get; set; } = null!;
    public bool IsVerified { get; set; }
    public bool IsActive { get; set; }
}
