/*
 * Five operation kinds, numbered 0 to 4 in declaration order.
 */
namespace Shared.Common.Enums;

public enum OperationTypeCode
{
    Reception,
    Expedition,
    InternalTransfer,
    ExternalTransfer,
    Production,
}
