/*
 * Pairs a user id with a role id.
 */
namespace IdentityService.SDK.Models;

public class UserIdentityUserRoleDto
{
    public string UserId { get; set; } = null!;

    public string RoleId { get; set; } = null!;
}
