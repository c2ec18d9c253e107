/*
 * Carries an update to one education entry of a user profile: level, country, institution or
 * free-text alternative, college, speciality, grades and years. The constructor assigns all 15
 * properties. Only graduationYear is optional, and it defaults to null.
 */
namespace IdentityService.SDK.Models.Commands;

public class UpdateUserProfileEducationCommand
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public Guid EducationLevelId { get; set; }
    public Guid? CountryId { get; set; }
    public Guid? EducationalEntityId { get; set; }
    /// <summary>
    /// These empty-string defaults only matter when the object is built some other way, because the
    /// constructor always overwrites them.
    /// </summary>
    public string College { get; set; } = "";
    public string EducationalEntityOther { get; set; } = "";
    public string Speciality { get; set; } = "";
    /// <summary>
    /// default! on decimal and int simply gives 0, and the constructor replaces it anyway.
    /// </summary>
    public decimal Grade { get; set; } = default!;
    public decimal GradeOff { get; set; } = default!;
    public int RegisterYear { get; set; } = default!;
    public bool StillStudying { get; set; } = false;
    /// <summary>
    /// Here default! gives null. Nothing links GraduationYear to StillStudying, so both may be set
    /// at once.
    /// </summary>
    public int? GraduationYear { get; set; } = default!;
    public bool IsTechnicalEducation { get; set; } = false;

    public UpdateUserProfileEducationCommand(Guid id, Guid userId, Guid userProfileId, Guid educationLevelId, Guid? countryId, Guid? educationalEntityId, string college, string educationalEntityOther, string speciality, decimal grade, decimal gradeOff, int registerYear, bool stillStudying, bool isTechnicalEducation, int? graduationYear = default)
    {
        UserProfileId = userProfileId;
        EducationLevelId = educationLevelId;
        CountryId = countryId;
        College = college;
        EducationalEntityId = educationalEntityId;
        EducationalEntityOther = educationalEntityOther;
        Speciality = speciality;
        Grade = grade;
        GradeOff = gradeOff;
        RegisterYear = registerYear;
        StillStudying = stillStudying;
        GraduationYear = graduationYear;
        IsTechnicalEducation = isTechnicalEducation;
        Id = id;
        UserId = userId;
    }
}
