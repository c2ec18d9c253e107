/*
 * Bundles the data needed to create a user profile: Arabic-style and English name parts, identity
 * and location ids, contact numbers, privacy and health flags. The single constructor fills every
 * property from its arguments, and callers may change the properties afterwards. Nothing here
 * validates the values; the command is only a carrier.
 */
namespace IdentityService.SDK.Models.Commands;

public class AddUserProfileCommand
{

    /// <summary>
    /// The parameter order differs from the property order, so positional callers must follow this
    /// signature. For example, nationalId comes straight after nationalityId and before
    /// firstNameEn. Because many neighbouring parameters are plain strings or Guid?, a swapped
    /// argument still compiles. isPublic and both health arguments default to false and null.
    /// </summary>
    public AddUserProfileCommand(string userId, string firstName, string fatherName, string familyName, string gender, DateOnly? birthdate, Guid? nationalityId, string nationalId, string firstNameEn, string fatherNameEn, string familyNameEn, Guid? cityId, Guid? countryId, Guid relationTypeId, string mobile, string emergencyMobile, bool isPublic = false, bool health_HasProblem = false, string? health_ProblemDescription = null)
    {
        UserId = userId;
        Gender = gender;
        Birthdate = birthdate;
        NationalityId = nationalityId;
        NationalId = nationalId;
        FirstNameEn = firstNameEn;
        FatherNameEn = fatherNameEn;
        FamilyNameEn = familyNameEn;
        CityId = cityId;
        CountryId = countryId;
        RelationTypeId = relationTypeId;
        Mobile = mobile;
        EmergencyMobile = emergencyMobile;
        IsPublic = isPublic;
        Health_HasProblem = health_HasProblem;
        Health_ProblemDescription = health_ProblemDescription;
        FirstName = firstName;
        FatherName = fatherName;
        FamilyName = familyName;
    }

    public string UserId { get; set; }
    public string FirstName { get; set; }
    public string FatherName { get; set; }
    public string FamilyName { get; set; }
    public string FirstNameEn { get; set; }
    public string FatherNameEn { get; set; }
    public string FamilyNameEn { get; set; }
    /// <summary>
    /// Declared nullable, although the constructor parameter that fills it is a non-nullable
    /// string.
    /// </summary>
    public string? Gender { get; set; }
    public DateOnly? Birthdate { get; set; }
    public Guid? NationalityId { get; set; }
    public Guid? CityId { get; set; }
    public Guid? CountryId { get; set; }
    public Guid RelationTypeId { get; set; }
    public string Mobile { get; set; }
    public string EmergencyMobile { get; set; }
    public bool IsPublic { get; set; }
    public bool Health_HasProblem { get; set; }
    /// <summary>
    /// This is set independently of Health_HasProblem; the type does not tie the description to the
    /// flag.
    /// </summary>
    public string? Health_ProblemDescription { get; set; }
    public string NationalId { get; set; }
}
