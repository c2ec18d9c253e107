/*
 * Answers submitted for one form template, listed in Fill.
 */
namespace IdentityService.SDK.Models;

public class FormSubmissionDto
{
    public Guid Id { get; set; }
    public Guid FormTemplateId { get; set; }
    public List<QuestionAnswer> Fill { get; set; }
}
