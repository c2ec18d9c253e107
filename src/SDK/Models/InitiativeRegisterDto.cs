/*
 * Registration of a user for an initiative publication. The form submission and profile are
 * optional and may be null even when their ids are set.
 */
namespace IdentityService.SDK.Models;

public class InitiativeRegisterDto
{
    public Guid Id { get; set; }
    public Guid InitiativePublishId { get; set; }
    public Guid? FormSubmissionId { get; set; }
    public FormSubmissionDto? FormSubmission { get; set; }
    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }
    public DateTimeOffset RegistrationDate { get; set; }
    public string StatusUi { get; set; }
}
