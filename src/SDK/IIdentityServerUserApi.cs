/*
 * Refit client with three calls that each send a JSON command body and return no data; a
 * non-success status surfaces as Refit's ApiException.
 */
using IdentityService.SDK.Models.Commands;
using Refit;

namespace IdentityService.SDK;

[Headers("Authorization: Bearer")]
public interface IIdentityServerUserApi
{
    [Put("/api/users/email")]
    Task UpdateUserEmail([Body] UpdateUserEmailCommand command);

    [Put("/api/users/mobile")]
    Task UpdateUserMobile([Body] UpdateUserMobileCommand command);

    [Post("/api/users/sms-otp")]
    Task CreateSmsOtp([Body] CreateSmsOtpCommand command);
}
