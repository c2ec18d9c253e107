/*
 * Pairs a question id with its answer text, which defaults to empty rather than null.
 */
namespace IdentityService.SDK.Models;

public class QuestionAnswer
{
    public Guid QuestionId { get; set; }
    public string Answer { get; set; } = "";
}
