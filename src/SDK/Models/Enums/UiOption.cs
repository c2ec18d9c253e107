/*
 * Three-state setting with implicit values 0, 1 and 2, so member order fixes each number.
 */
namespace IdentityService.SDK.Models.Enums;

public enum UiOption
{
    Hidden,
    Optional,
    Required
}
