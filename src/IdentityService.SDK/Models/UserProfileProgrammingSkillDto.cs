/*
 * Represents a technical skill attached to a profile, with years of experience and optional nested
 * skill and level DTOs.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileProgrammingSkillDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public UserProfileDto? UserProfile { get; set; }
        public Guid TechnicalId { get; set; }
        public TechnicalDto? Technical { get; set; }
        /// <summary>
        /// An int with no range rule, copied as received.
        /// </summary>
        public int Years { get; set; }
        public Guid TechnicalLevelId { get; set; }
        public TechnicalLevelDto? TechnicalLevel { get; set; }
    }
}
