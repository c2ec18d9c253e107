/*
 * Represents a profile's guardian: name parts, national id, contact details and location. Ids sit
 * beside nullable nested lookup DTOs.
 */
namespace IdentityService.SDK.Models
{
    public class UserProfileGuardianDto
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        /// <summary>
        /// These non-nullable strings have no initializer, so they are null if the payload lacks
        /// them.
        /// </summary>
        public string FirstName { get; set; }
        public string FatherName { get; set; }
        public string FamilyName { get; set; }
        public string NationalId { get; set; }
        public string EmailAddress { get; set; }
        public string Mobile1 { get; set; }
        public string? Mobile2 { get; set; }
        public Guid? RelationTypeId { get; set; }
        public RelationTypeDto? RelationType { get; set; }
        /// <summary>
        /// NationalityId and CountryId are required Guids, while RelationTypeId and CityId may be
        /// null.
        /// </summary>
        public Guid NationalityId { get; set; }
        public NationalityDto? Nationality { get; set; }
        public Guid CountryId { get; set; }
        public CountryDto? Country { get; set; }
        public Guid? CityId { get; set; }
        public CityDto? City { get; set; }
    }
}
