/*
 * Sets whether a user profile is public, identified only by the profile id.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class SetUserProfilePrivacyCommand
{
    
    public Guid UserProfileId { get; set; }
    
    public bool IsPublic { get; set; }
}
