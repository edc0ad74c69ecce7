using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>Compares by value: an operation type read from the wire equals the static instance.</summary>
public sealed record OperationType(OperationTypeCode Code)
{
    public static readonly OperationType Incoming = new(OperationTypeCode.Reception);
    public static readonly OperationType Outgoing = new(OperationTypeCode.Expedition);
    public static readonly OperationType Internal = new(OperationTypeCode.InternalTransfer);
    public static readonly OperationType External = new(OperationTypeCode.ExternalTransfer);
    public static readonly OperationType Production = new(OperationTypeCode.Production);
}
