/*
 * Unused is 0, so it is the default requirement of every field.
 */
namespace Shared.Common.Enums;

public enum PropertyRequirement
{
    Unused,
    Optional,
    Required,
}
