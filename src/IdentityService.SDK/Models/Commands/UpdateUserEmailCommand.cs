/*
 * Changes a user's email. The constructor's id parameter is stored in UserId, and no format check
 * is applied here.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityService.SDK.Models.Commands;

public class UpdateUserEmailCommand
{
    public UpdateUserEmailCommand(Guid id, string email)
    {
        UserId = id;
        Email = email;
    }

    public Guid UserId { get; set; }
    
    public string Email { get; set; }
}
