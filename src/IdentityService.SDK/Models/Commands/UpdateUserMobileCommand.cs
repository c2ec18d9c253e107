/*
 * Changes a user's mobile number. The constructor's id parameter is stored in UserId, and no
 * format check is applied here.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class UpdateUserMobileCommand
{
    public UpdateUserMobileCommand(Guid id, string mobile)
    {
        UserId = id;
        Mobile = mobile;
    }

    public Guid UserId { get; set; }
    
    public string Mobile { get; set; }
}
