/*
 * Holds certificate data sent over the API. CertificateName and NationalId start as null even
 * though their types are non-nullable; UserId starts as an empty string.
 */
namespace IdentityService.SDK.Models;

public class CertificateDto
{
    public Guid Id { get; set; }
    public string VerificationCode { get; set; }
    public string CertificateName { get; set; } = null!;

    public string FullName { get; set; }

    public string NationalId { get; set; } = null!;
    public Guid UserProfileId { get; set; }
    public DateTimeOffset? StartDate { get; set; }
    public DateTimeOffset? EndDate { get; set; }
    public DateTimeOffset IssueDate { get; set; }
    public DateTimeOffset? ExpirationDate { get; set; }
    public string Score { get; set; }
    public string HtmlBody { get; set; }
    public string UserId { get; set; } = "";
}
