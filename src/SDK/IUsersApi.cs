/*
 * Refit client for a user's profiles: the GET returns every profile for an id, and each other call
 * sends a JSON command to a user-profiles route. Adds use POST and changes use PUT. Most calls
 * return the DTO the server sends back, while the birthdate, privacy, avatar, extra and activity
 * calls return nothing. Each call awaits the HTTP response, and a non-success status throws
 * Refit's ApiException.
 */
using IdentityService.SDK.Models;
using IdentityService.SDK.Models.Commands;
using Refit;

namespace IdentityService.SDK;

/// <summary>
/// Refit fills in the token after this bare Bearer scheme from its authorization header getter,
/// when one is configured.
/// </summary>
[Headers("Authorization: Bearer")]
public interface IUsersApi
{
    /// <summary>
    /// Refit URL-escapes userId into the path segment.
    /// </summary>
    [Get("/api/user-profiles/{userId}")]
    Task<List<UserProfileDto>> GetUserProfiles(string userId);

    [Post("/api/user-profiles")]
    Task<UserProfileDto> AddUserProfile([Body] AddUserProfileCommand command);

    [Put("/api/user-profiles")]
    Task<UserProfileDto> UpdateUserProfile([Body] UpdateUserProfileCommand command);

    [Put("/api/user-profiles/birthdate")]
    Task UpdateUserProfileBirthdate([Body] UpdateUserProfileBirthdateCommand command);

    [Put("/api/user-profiles/privacy")]
    Task SetUserProfilePrivacy([Body] SetUserProfilePrivacyCommand command);

    [Put("/api/user-profiles/avatar")]
    Task SetUserProfileAvatar([Body] SetUserProfileAvatarCommand command);

    [Put("/api/user-profiles/extra")]
    Task SetUserProfileExtra([Body] SetUserProfileExtraCommand command);

    [Put("/api/user-profiles/activity")]
    Task SetUserProfileActivity([Body] SetUserProfileActivityCommand command);

    /// <summary>
    /// Educations is the only section here with both an add (POST) and an update (PUT) on the same
    /// path.
    /// </summary>
    [Post("/api/user-profiles/educations")]
    Task<UserProfileEducationDto> AddUserProfileEducation([Body] AddUserProfileEducationCommand command);

    [Put("/api/user-profiles/educations")]
    Task<UserProfileEducationDto> UpdateUserProfileEducation([Body] UpdateUserProfileEducationCommand command);

    [Post("/api/user-profiles/experiences")]
    Task<UserProfileExperienceDto> AddUserProfileExperience([Body] AddUserProfileExperienceCommand command);

    [Post("/api/user-profiles/languages")]
    Task<UserProfileLanguageDto> AddUserProfileLanguage([Body] AddUserProfileLanguageCommand command);

    [Post("/api/user-profiles/programming-skills")]
    Task<UserProfileProgrammingSkillDto> AddUserProfileProgrammingSkill([Body] AddUserProfileProgrammingSkillCommand command);

    [Post("/api/user-profiles/projects")]
    Task<UserProfileProjectDto> AddUserProfileProject([Body] AddUserProfileProjectCommand command);

    [Post("/api/user-profiles/trainings")]
    Task<UserProfileTrainingDto> AddUserProfileTraining([Body] AddUserProfileTrainingCommand command);
}
