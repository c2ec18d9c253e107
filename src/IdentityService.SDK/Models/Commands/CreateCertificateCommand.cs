/*
 * Carries the data needed to issue a certificate for a user profile: the certificate and holder
 * names, national id, owning user and profile, optional dates and score, and the HTML body. The
 * constructor copies every argument into its property.
 */
namespace IdentityService.SDK.Models.Commands;

public class CreateCertificateCommand
{
    public CreateCertificateCommand(string certificateName, string fullName, string nationalId, string userId, Guid profileId, DateTimeOffset? startDate, DateTimeOffset? endDate, DateTimeOffset? expirationDate, string? score, string htmlBody)
    {
        CertificateName = certificateName;
        FullName = fullName;
        NationalId = nationalId;
        UserId = userId;
        ProfileId = profileId;
        // All three dates are optional DateTimeOffset values; nothing here orders them or checks
        // one against another.
        StartDate = startDate;
        EndDate = endDate;
        ExpirationDate = expirationDate;
        Score = score;
        HtmlBody = htmlBody;
    }

    public string CertificateName { get; set; }
    public string FullName { get; set; }
    public string NationalId { get; set; }
    public string UserId { get; set; }
    public Guid ProfileId { get; set; }
    public DateTimeOffset? StartDate { get; set; }
    public DateTimeOffset? EndDate { get; set; }
    public DateTimeOffset? ExpirationDate { get; set; }
    /// <summary>
    /// default! yields null, and the constructor then overwrites it with the score argument, which
    /// may itself be null.
    /// </summary>
    public string? Score { get; set; } = default!;
    public string HtmlBody { get; set; }
}
