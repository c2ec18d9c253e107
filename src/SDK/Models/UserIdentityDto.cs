/*
 * User identity whose Id defaults to empty, while Email and PhoneNumber may be null.
 */
namespace IdentityService.SDK.Models;

public class UserIdentityDto
{
    public string Id { get; set; } = "";
    public string? Email { get; set; }
    public string? PhoneNumber { get; set; }
}
