/*
 * Describes a training course to add to a user profile, with its trainer and a required start and
 * end date. The constructor sets everything but Id.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileTrainingCommand
{
    /// <summary>
    /// Not taken by the constructor, so it is Guid.Empty until assigned.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public string Name { get; set; } = default!;
    public string Trainer { get; set; } = default!;

    public DateOnly StartDate { get; set; }

    /// <summary>
    /// Non-nullable here, whereas UserProfileTrainingDto allows a null EndDate. The command
    /// therefore cannot express an open-ended training.
    /// </summary>
    public DateOnly EndDate { get; set; }

    public AddUserProfileTrainingCommand(Guid userId, Guid userProfileId, string name, string trainer, DateOnly startDate, DateOnly endDate)
    {
        UserProfileId = userProfileId;
        Name = name;
        Trainer = trainer;
        StartDate = startDate;
        EndDate = endDate;
        UserId = userId;
    }
}
