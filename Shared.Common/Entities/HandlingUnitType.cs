/*
 * Type entity with a Code; PalletCode is a constant code value.
 */
namespace Shared.Common.Entities;

public class HandlingUnitType
{
    public Guid? Id { get; set; }
    public const string PalletCode = "pallet";
    public string Code { get; set; } = string.Empty;
}
