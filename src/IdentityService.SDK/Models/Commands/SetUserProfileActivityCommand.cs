/*
 * Identifies a user profile and its owning user for an activity change. Note that the constructor
 * takes userId before id.
 */
namespace IdentityService.SDK.Models.Commands;

public class SetUserProfileActivityCommand
{
    public SetUserProfileActivityCommand(Guid userId, Guid id)
    {
        UserId = userId;
        Id = id;
    }

    public Guid Id { get; set; }
    public Guid UserId { get; set; }
}
