/*
 * Describes a user profile for transfer. It holds required identity and name fields, optional
 * personal, location and contact data, and child collections for education, experience and similar
 * records. IsMinor is the only computed member and is derived from Birthdate.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models;

public class UserProfileDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// DataAnnotations validation rejects empty strings for Required by default. A new instance
    /// with these "" defaults fails validation until the fields are filled.
    /// </summary>
    [Required]
    public string UserId { get; set; } = "";
    /// <summary>
    /// Initialized to an empty instance, so it is non-null unless a caller assigns null.
    /// </summary>
    public UserIdentityDto User { get; set; } = new UserIdentityDto();

    [Required]
    public string FirstName { get; set; } = "";
    [Required]
    public string FatherName { get; set; } = "";
    [Required]
    public string FamilyName { get; set; } = "";
    [Required]
    public string FirstNameEn { get; set; } = "";
    [Required]
    public string FatherNameEn { get; set; } = "";
    [Required]
    public string FamilyNameEn { get; set; } = "";
    [Required]
    public string NationalId { get; set; } = "";

    public string? Gender { get; set; }

    public DateOnly? Birthdate { get; set; }

    /// <summary>
    /// Nullable but defaulted to false, so it is null only when explicitly set.
    /// </summary>
    public bool? IsSaudiMother { get; set; } = false;
    public string? MotherSaudiId { get; set; }

    /// <summary>
    /// IsMinor is computed on every read and never stored. A missing Birthdate counts as not a
    /// minor.
    /// </summary>
    public bool IsMinor
    {
        get
        {
            if (Birthdate == null) return false;

            // The threshold is today minus 18 years, using the machine's local date. Someone whose
            // 18th birthday is today is not a minor. Someone whose 18th birthday is tomorrow still
            // is.
            return Birthdate.Value > DateOnly.FromDateTime(DateTime.Today).AddYears(-18);
        }
    }

    /// <summary>
    /// Each Id property sits next to a matching object property. Nothing here keeps the two in
    /// sync, so either can be set without the other.
    /// </summary>
    public Guid? NationalityId { get; set; }
    public NationalityDto? Nationality { get; set; }

    public Guid? CityId { get; set; }
    public CityDto? City { get; set; }
    public Guid? RegionId { get; set; }
    public RegionDto? Region { get; set; }
    public Guid? CountryId { get; set; }

    public CountryDto? Country { get; set; }
    public Guid? RelationTypeId { get; set; }
    public RelationTypeDto? RelationType { get; set; }
    public Guid? UserProfileGuardianId { get; set; }
    public UserProfileGuardianDto? UserProfileGuardian { get; set; }
    public string? UserGuardianId { get; set; }
    public UserIdentityDto? UserGuardian { get; set; }

    public string? Avatar { get; set; }
    public string? Mobile { get; set; }
    public string? EmergencyMobile { get; set; }
    public bool IsPublic { get; set; }
    public bool IsActive { get; set; }
    public string? Social_Github { get; set; }
    public string? Social_Twitter { get; set; }
    public string? Social_LinkedIn { get; set; }
    public string? Social_StackOverFlow { get; set; }
    public string? Social_Personal { get; set; }
    public string[]? Social_ExtraMobile { get; set; }

    /// <summary>
    /// Like IsSaudiMother, this defaults to false and is null only if assigned.
    /// </summary>
    public bool? Health_HasProblem { get; set; } = false;
    public string? Health_ProblemDescription { get; set; }

    /// <summary>
    /// These lists start empty, so they can be iterated without null checks. Extra has no default
    /// and may be null.
    /// </summary>
    public List<UserProfileEducationDto> UserProfileEducations { get; set; } = new List<UserProfileEducationDto>();
    public List<UserProfileExperienceDto> UserProfileExperiences { get; set; } = new List<UserProfileExperienceDto>();
    public List<UserProfileLanguageDto> UserProfileLanguages { get; set; } = new List<UserProfileLanguageDto>();
    public List<UserProfileTrainingDto> UserProfileTrainings { get; set; } = new List<UserProfileTrainingDto>();
    public List<UserProfileProgrammingSkillDto> UserProfileProgrammingSkills { get; set; } = new List<UserProfileProgrammingSkillDto>();
    public List<UserProfileProjectDto> UserProfileProjects { get; set; } = new List<UserProfileProjectDto>();
    public List<KeyValueDictionary>? Extra { get; set; }
    
    /// <summary>
    /// This may be null when no status is supplied.
    /// </summary>
    public ProfileStatusDto? ProfileStatus { get; set; }
}
