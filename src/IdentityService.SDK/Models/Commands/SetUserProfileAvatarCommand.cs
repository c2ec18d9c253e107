/*
 * Sets a user profile's avatar through object initialization, since the class has no constructor.
 * UserId may be left null.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class SetUserProfileAvatarCommand
{
    public string? UserId { get; set; }

    public Guid UserProfileId { get; set; }

    /// <summary>
    /// When DataAnnotations validation runs, a null or empty Avatar fails with this message.
    /// </summary>
    [Required(ErrorMessage = "Avatar is required")]
    public string Avatar { get; set; }
}
