/*
 * Represents a stored project of a user profile, with an optional nested project type and profile.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileProjectDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public UserProfileDto? UserProfile { get; set; }
        /// <summary>
        /// default! only silences nullable warnings; the strings stay null unless the payload or
        /// caller fills them.
        /// </summary>
        public string ProjectName { get; set; } = default!;
        public bool IsPrivate { get; set; } = false;
        public string Sector { get; set; } = default!;
        public Guid ProjectTypeId { get; set; }
        public ProjectTypeDto? ProjectType { get; set; }
        public int TeamMembersCount { get; set; }
        public string ProjectUrl { get; set; } = default!;
        public string ProjectTechnical { get; set; } = default!;
        public string ProjectDescription { get; set; } = default!;
    }
}
