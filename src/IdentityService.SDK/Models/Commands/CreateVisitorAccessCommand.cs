/*
 * Carries a request to create visitor access under a reference key, recording the granting user
 * and an optional note. The note defaults to null.
 */
namespace IdentityService.SDK.Models.Commands;

public class CreateVisitorAccessCommand
{
    public CreateVisitorAccessCommand(string referenceKey, string grantedById, string? note = null)
    {
        ReferenceKey = referenceKey;
        GrantedById = grantedById;
        Note = note;
    }

    public string ReferenceKey { get; set; }
    public string GrantedById { get; set; }
    public string? Note { get; set; }
}
