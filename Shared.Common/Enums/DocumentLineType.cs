/*
 * Declares DocumentLineType as an enum with no named members.
 */
namespace Shared.Common.Enums;

public enum DocumentLineType
{
}
