/*
 * Describes a language and proficiency level to attach to a user profile, identified purely by
 * Guids.
 */
namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileLanguageCommand
{
    /// <summary>
    /// The constructor does not set Id, so it stays Guid.Empty unless assigned afterwards.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public Guid LanguageId { get; set; }
    public Guid LanguageLevelId { get; set; }

    public AddUserProfileLanguageCommand(Guid userId, Guid userProfileId, Guid languageId, Guid languageLevelId)
    {
        UserId = userId;
        UserProfileId = userProfileId;
        LanguageId = languageId;
        LanguageLevelId = languageLevelId;
    }
}
