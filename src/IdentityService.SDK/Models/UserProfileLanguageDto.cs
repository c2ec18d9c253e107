/*
 * Represents a language attached to a profile, with its nested language and level DTOs.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileLanguageDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public UserProfileDto? UserProfile { get; set; }
        public Guid LanguageId { get; set; }
        /// <summary>
        /// Marked non-nullable through default!, unlike LanguageLevel, although nothing here
        /// guarantees it is populated.
        /// </summary>
        public LanguageDto Language { get; set; } = default!;
        public Guid LanguageLevelId { get; set; }
        public LanguageLevelDto? LanguageLevel { get; set; }
    }
}
