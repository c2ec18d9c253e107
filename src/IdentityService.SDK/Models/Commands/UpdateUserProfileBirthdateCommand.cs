/*
 * Changes a user profile's birthdate. Unlike the profile commands, the value here is a required,
 * non-nullable DateOnly.
 */
namespace IdentityService.SDK.Models.Commands;

public class UpdateUserProfileBirthdateCommand
{
    public UpdateUserProfileBirthdateCommand(Guid userId, Guid userProfileId, DateOnly birthdate)
    {
        UserProfileId = userProfileId;
        Birthdate = birthdate;
        UserId = userId;
    }

    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public DateOnly Birthdate { get; set; }
}
