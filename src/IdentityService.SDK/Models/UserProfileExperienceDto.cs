/*
 * Represents a stored work-experience entry, with the owning profile and job location as optional
 * nested DTOs.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileExperienceDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public UserProfileDto? UserProfile { get; set; }
        public string Employer { get; set; } = default!;
        public string JobTitle { get; set; } = default!;
        public bool InsideKingdom { get; set; }
        /// <summary>
        /// Typed as a plain int here, while AddUserProfileExperienceCommand uses the ExperienceType
        /// enum. Converting between them is a cast.
        /// </summary>
        public int ExperienceType { get; set; }
        public Guid JobLocationId { get; set; }
        public JobLocationDto? JobLocation { get; set; }
        public DateOnly StartDate { get; set; }
        /// <summary>
        /// Both are optional, so a missing EndDate can appear with StillWorking null, true or
        /// false.
        /// </summary>
        public bool? StillWorking { get; set; }
        public DateOnly? EndDate { get; set; }
        public string JobDescription { get; set; } = default!;
    }
}
