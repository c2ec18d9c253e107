/*
 * Container owned by a user within an application, with an expiry split into optional date and
 * time.
 */
namespace IdentityService.SDK.Models;

public class IdsContainerDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string NameAlt { get; set; } = "";
    public string UserId { get; set; } = "";

    public long IdsApplicationId { get; set; }

    public DateOnly? ExpireDate { get; set; }

    public TimeOnly? ExpireTime { get; set; }
    public IdsApplicationDto IdsApplication { get; set; } = new();
}
