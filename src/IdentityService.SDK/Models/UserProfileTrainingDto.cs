/*
 * Represents a training entry of a user profile, with an optional nested profile.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileTrainingDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public UserProfileDto? UserProfile { get; set; }
        public string Name { get; set; } = default!;
        public string Trainer { get; set; } = default!;
        public DateOnly StartDate { get; set; }
        /// <summary>
        /// Nullable here, unlike the required EndDate on AddUserProfileTrainingCommand.
        /// </summary>
        public DateOnly? EndDate { get; set; }
    }
}
