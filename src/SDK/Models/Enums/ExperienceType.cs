/*
 * Kinds of experience with implicit values 0 to 3, so reordering renumbers them.
 */
namespace IdentityService.SDK.Models.Enums;

public enum ExperienceType
{
    FullTime,
    PartTime,
    Internship,
    Volunteer
}
