/*
 * Links a user to a selected container and application. All nested objects start as empty
 * instances, so reading them never meets null.
 */
namespace IdentityService.SDK.Models;

public class UserIdentitySelectedContainerDto
{
    public string UserId { get; set; } = "";
    public Guid IdsContainerId { get; set; }

    public long IdsApplicationId { get; set; }
    public UserIdentityDto User { get; set; } = new();

    public IdsContainerDto IdsContainer { get; set; } = new();
    public IdsApplicationDto IdsApplication { get; set; } = new();
}
