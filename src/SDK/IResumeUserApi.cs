/*
 * Refit client that reads a user's profile list and sends access and certificate commands as JSON
 * bodies. The certificate calls return the certificate the server sends back.
 */
using IdentityService.SDK.Models;
using IdentityService.SDK.Models.Commands;
using Refit;

namespace IdentityService.SDK;

[Headers("Authorization: Bearer")]
public interface IResumeUserApi
{
    /// <summary>
    /// Same route as IUsersApi.GetUserProfiles, so both interfaces fetch the same data.
    /// </summary>
    [Get("/api/user-profiles/{userId}")]
    Task<List<UserProfileDto>> GetUserProfiles(string userId);

    [Post("/api/user-profiles/accesses")]
    Task AddUserProfileAccess([Body] AddUserProfileAccessCommand command);

    [Post("/api/user-profiles/visitor-accesses")]
    Task CreateVisitorAccess([Body] CreateVisitorAccessCommand command);

    [Post("/api/certificates")]
    Task<CertificateDto> CreateCertificate([Body] CreateCertificateCommand command);

    [Put("/api/certificates")]
    Task<CertificateDto> UpdateCertificate([Body] UpdateCertificateCommand command);
}
