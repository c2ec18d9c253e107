/*
 * Carries a full update of a user profile, adding flattened guardian details and mother-related
 * fields to the personal data. One constructor takes 14 required arguments and 15 optional ones,
 * and copies each into the matching property. The two mother-related properties are not
 * constructor arguments. Compared with AddUserProfileCommand, CountryId is required here and
 * NationalId is absent.
 */
namespace IdentityService.SDK.Models.Commands;

public class UpdateUserProfileCommand
{

    /// <summary>
    /// Id names the profile being updated, while UserId is the owning user as a string.
    /// </summary>
    public Guid Id { get; set; }
    public string UserId { get; set; }
    public string FirstName { get; set; }
    public string FatherName { get; set; }
    public string FamilyName { get; set; }
    public string FirstNameEn { get; set; }
    public string FatherNameEn { get; set; }
    public string FamilyNameEn { get; set; }
    /// <summary>
    /// A non-nullable Guid here, while AddUserProfileCommand and the guardian CityId use nullable
    /// ids.
    /// </summary>
    public Guid CountryId { get; set; }
    public string? Gender { get; set; }
    /// <summary>
    /// Nullable; the constructor's default leaves it null when no birthdate is passed.
    /// </summary>
    public DateOnly? Birthdate { get; set; }
    public Guid? NationalityId { get; set; }
    public Guid? CityId { get; set; }
    public Guid? RelationTypeId { get; set; }
    public string Mobile { get; set; }
    public bool IsPublic { get; set; }
    public bool Health_HasProblem { get; set; }
    public string? Health_ProblemDescription { get; set; }
    /// <summary>
    /// Optional here, though AddUserProfileCommand treats EmergencyMobile as a required string.
    /// </summary>
    public string? EmergencyMobile { get; set; }
    /// <summary>
    /// These guardian fields track UserProfileGuardianDto, minus Mobile2. Each is optional and
    /// stays null unless passed.
    /// </summary>
    public string? GuardianFirstName { get; set; }
    public string? GuardianFatherName { get; set; }
    public string? GuardianFamilyName { get; set; }
    public string? GuardianNationalId { get; set; }
    public string? GuardianEmailAddress { get; set; }
    public string? GuardianMobile1 { get; set; }
    public Guid? GuardianRelationTypeId { get; set; }
    public Guid? GuardianNationalityId { get; set; }
    public Guid? GuardianCountryId { get; set; }
    public Guid? GuardianCityId { get; set; }
    /// <summary>
    /// These two properties have no constructor parameter, so they are null after construction
    /// until a caller sets them.
    /// </summary>
    public bool? IsSaudiMother { get; set; }
    public string? MotherSaudiId { get; set; }

    /// <summary>
    /// Optional parameters start at isPublic. Many share a type: six guardian strings, then four
    /// Guid? ids. A positional call that skips or swaps one still compiles, so named arguments are
    /// the safer way to pass them. For example, giving only guardianCityId needs guardianCityId: x
    /// rather than a long run of nulls.
    /// </summary>
    public UpdateUserProfileCommand(Guid id, string userId, string firstName, string fatherName, string familyName, string gender
        , Guid? nationalityId, string firstNameEn, string fatherNameEn, string familyNameEn, Guid countryId
        , Guid? cityId, Guid? relationTypeId, string mobile, bool isPublic = false, bool health_HasProblem = false
        , string? emergencyMobile = null, string? health_ProblemDescription = null, DateOnly? birthdate = default
        , string? guardianFirstName = null, string? guardianFatherName = null, string? guardianFamilyName = null
        , string? guardianNationalId = null, string? guardianEmailAddress = null, string? guardianMobile1 = null
        , Guid? guardianRelationTypeId = default, Guid? guardianNationalityId = default, Guid? guardianCountryId = default
        , Guid? guardianCityId = default)
    {
        Id = id;
        UserId = userId;
        FirstName = firstName;
        FatherName = fatherName;
        FamilyName = familyName;
        Gender = gender;
        Birthdate = birthdate;
        NationalityId = nationalityId;
        FirstNameEn = firstNameEn;
        FatherNameEn = fatherNameEn;
        FamilyNameEn = familyNameEn;
        CountryId = countryId;
        CityId = cityId;
        RelationTypeId = relationTypeId;
        Mobile = mobile;
        IsPublic = isPublic;
        Health_HasProblem = health_HasProblem;
        Health_ProblemDescription = health_ProblemDescription;
        EmergencyMobile = emergencyMobile;
        GuardianFirstName = guardianFirstName;
        GuardianFatherName = guardianFatherName;
        GuardianFamilyName = guardianFamilyName;
        GuardianNationalId = guardianNationalId;
        GuardianEmailAddress = guardianEmailAddress;
        GuardianMobile1 = guardianMobile1;
        GuardianRelationTypeId = guardianRelationTypeId;
        GuardianNationalityId = guardianNationalityId;
        GuardianCountryId = guardianCountryId;
        GuardianCityId = guardianCityId;
    }
}
