/*
 * Declares CarrierTypeCode as an int-backed enum with no named members.
 */
namespace Shared.Common.Enums;

public enum CarrierTypeCode
{
}
