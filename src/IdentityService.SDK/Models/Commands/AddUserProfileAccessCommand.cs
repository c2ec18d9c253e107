/*
 * Carries a request to give a user access to a user profile, along with who granted it and an
 * optional note. The constructor copies each argument into its settable property.
 */
namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileAccessCommand
{
    public AddUserProfileAccessCommand(string userId, Guid userProfileId, string grantedById, string? note = null)
    {
        UserId = userId;
        UserProfileId = userProfileId;
        GrantedById = grantedById;
        // Note defaults to null when the constructor argument is left out.
        Note = note;
    }

    public string UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public string GrantedById { get; set; }
    public string? Note { get; set; }
}
