/*
 * Describes one work-experience entry to add to a user profile: employer, title, kind of
 * experience, location and the period worked. The constructor takes everything except Id.
 * StartDate is required, while StillWorking and EndDate are optional.
 */
using IdentityService.SDK.Models.Enums;
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileExperienceCommand
{
    /// <summary>
    /// The constructor does not take Id, so it stays Guid.Empty until a caller sets it.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public string Employer { get; set; }
    public string JobTitle { get; set; }
    public bool InsideKingdom { get; set; }
    /// <summary>
    /// Typed as the ExperienceType enum here, whereas UserProfileExperienceDto exposes the same
    /// value as an int.
    /// </summary>
    public ExperienceType ExperienceType { get; set; }
    public Guid JobLocationId { get; set; }

    public DateOnly StartDate { get; set; }

    public bool? StillWorking { get; set; }

    /// <summary>
    /// Nothing here checks EndDate against StartDate or against StillWorking; any combination, both
    /// null included, can be built.
    /// </summary>
    public DateOnly? EndDate { get; set; }
    public string JobDescription { get; set; }

    public AddUserProfileExperienceCommand(Guid userId, Guid userProfileId, string employer, string jobTitle, bool insideKingdom, ExperienceType experienceType, Guid jobLocationId, DateOnly startDate, bool? stillWorking, DateOnly? endDate, string jobDescription)
    {
        UserId = userId;
        UserProfileId = userProfileId;
        Employer = employer;
        JobTitle = jobTitle;
        InsideKingdom = insideKingdom;
        ExperienceType = experienceType;
        JobLocationId = jobLocationId;
        StartDate = startDate;
        StillWorking = stillWorking;
        EndDate = endDate;
        JobDescription = jobDescription;
    }
}
