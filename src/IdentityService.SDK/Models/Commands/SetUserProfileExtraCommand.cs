/*
 * Sets one key/value extra on a user profile through object initialization. The key is required,
 * and the value may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class SetUserProfileExtraCommand
{
    public string? UserId { get; set; }

    public Guid UserProfileId { get; set; }

    /// <summary>
    /// Validation rejects a null or empty Key with this message; Value has no such rule.
    /// </summary>
    [Required(ErrorMessage = "Key is required")]
    public string Key { get; set; }

   public string? Value { get; set; }
}
