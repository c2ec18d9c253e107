/*
 * Carries the mobile number for which an SMS one-time password is requested.
 */
namespace IdentityService.SDK.Models.Commands;

public class CreateSmsOtpCommand
{
    public CreateSmsOtpCommand(string mobile)
    {
        Mobile = mobile;
    }

    public string Mobile { get; set; }
}
