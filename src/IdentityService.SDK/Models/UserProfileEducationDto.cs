/*
 * Represents a stored education entry as returned to SDK callers. Each foreign id sits beside a
 * nullable nested DTO of the same entity, so callers should null-check the nested object instead
 * of assuming it is filled.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileEducationDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public UserProfileDto? UserProfile { get; set; }
        /// <summary>
        /// Nullable here, while UpdateUserProfileEducationCommand requires an EducationLevelId.
        /// </summary>
        public Guid? EducationLevelId { get; set; }
        public EducationLevelDto? EducationLevel { get; set; }
        public Guid? CountryId { get; set; }
        public CountryDto? Country { get; set; }
        public Guid? EducationalEntityId { get; set; }
        public EducationalEntityDto? EducationalEntity { get; set; }
        public string? EducationalEntityOther { get; set; }
        public string? College { get; set; }
        public string? Speciality { get; set; }
        /// <summary>
        /// Both default to 0, so an unset grade reads as zero rather than absent.
        /// </summary>
        public decimal Grade { get; set; } = 0;
        public decimal GradeOff { get; set; } = 0;
        public int RegisterYear { get; set; }
        public bool StillStudying { get; set; } = false;
        public int? GraduationYear { get; set; }
        public bool IsTechnicalEducation { get; set; } = false;
    }
}
