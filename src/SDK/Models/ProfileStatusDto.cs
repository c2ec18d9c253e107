/*
 * Completion state of a user profile. Both section lists start empty, so they are not null unless
 * assigned.
 */
namespace IdentityService.SDK.Models;

public class ProfileStatusDto
{
    public string UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public bool IsCompleted { get; set; }
    public bool CanRegister { get; set; }
    public decimal Complete { get; set; }
    public List<string> CompletedSections { get; set; } = new();
    public List<string> MissingSections { get; set; } = new();
}
