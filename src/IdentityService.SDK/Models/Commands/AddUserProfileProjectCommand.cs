/*
 * Describes a project to add to a user profile: name, privacy, sector, type, team size, link,
 * technologies and description. The constructor sets every property except Id. The default!
 * initializers only silence nullable warnings, because the constructor assigns those strings right
 * away.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileProjectCommand
{
    /// <summary>
    /// Not a constructor argument, so it remains Guid.Empty unless set later.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public string ProjectName { get; set; } = default!;
    public bool IsPrivate { get; set; } = false;
    public string Sector { get; set; } = default!;
    /// <summary>
    /// In the constructor, projectTypeId comes before sector, the reverse of the property order.
    /// Positional callers must follow the signature.
    /// </summary>
    public Guid ProjectTypeId { get; set; }
    /// <summary>
    /// The count is a plain int with no bounds check; zero or a negative value passes through
    /// unchanged.
    /// </summary>
    public int TeamMembersCount { get; set; }
    public string ProjectUrl { get; set; } = default!;
    public string ProjectTechnical { get; set; } = default!;
    public string ProjectDescription { get; set; } = default!;

    public AddUserProfileProjectCommand(Guid userId, Guid userProfileId, string projectName, bool isPrivate, Guid projectTypeId, string sector, int teamMembersCount, string projectUrl, string projectTechnical, string projectDescription)
    {
        UserProfileId = userProfileId;
        ProjectName = projectName;
        IsPrivate = isPrivate;
        Sector = sector;
        ProjectTypeId = projectTypeId;
        TeamMembersCount = teamMembersCount;
        ProjectUrl = projectUrl;
        ProjectTechnical = projectTechnical;
        ProjectDescription = projectDescription;
        UserId = userId;
    }
}
