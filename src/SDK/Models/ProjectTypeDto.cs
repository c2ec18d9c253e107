/*
 * Record for a project type; Name and NameAlt use null!, so they stay null until assigned.
 */
namespace IdentityService.SDK.Models;

public class ProjectTypeDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;
    public string NameAlt { get; set; } = null!;
    public bool IsActive { get; set; }
}
