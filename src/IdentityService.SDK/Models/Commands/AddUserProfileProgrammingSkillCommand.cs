/*
 * Describes a technical skill to add to a user profile: which skill, the level and the number of
 * years.
 */
namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileProgrammingSkillCommand
{
    /// <summary>
    /// Left out of the constructor, so it is Guid.Empty until set.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public Guid TechnicalId { get; set; }
    /// <summary>
    /// The constructor always overwrites this initializer, so Years is whatever the caller passed;
    /// no range is enforced.
    /// </summary>
    public int Years { get; set; } = 0;
    public Guid TechnicalLevelId { get; set; }

    public AddUserProfileProgrammingSkillCommand(Guid userId, Guid userProfileId, Guid technicalId, int years, Guid technicalLevelId)
    {
        UserId = userId;
        UserProfileId = userProfileId;
        TechnicalId = technicalId;
        Years = years;
        TechnicalLevelId = technicalLevelId;
    }
}
