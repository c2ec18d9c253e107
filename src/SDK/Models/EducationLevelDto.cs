/*
 * Education record in which nearly every field is an optional UiOption rather than a plain value,
 * so each may be absent. IsActive defaults to true, so a new record counts as active unless it is
 * cleared.
 */
using IdentityService.SDK.Models.Enums;

namespace IdentityService.SDK.Models;

public class EducationLevelDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public UiOption? Country { get; set; }

    public UiOption? College { get; set; }
    public UiOption? EducationalEntity { get; set; }
    public UiOption? EducationalEntityOther { get; set; }
    public UiOption? Speciality { get; set; }


    public UiOption? Grade { get; set; }
    public UiOption? GradeOff { get; set; }
    public UiOption? RegisterYear { get; set; }


    public UiOption? StillStudying { get; set; }
    public UiOption? GraduationYear { get; set; }
    public UiOption? IsTechnicalEducation { get; set; }
    public bool IsActive { get; set; } = true;
}
