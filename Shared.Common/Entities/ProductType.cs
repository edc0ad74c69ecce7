/*
 * Product type with a Code and an optional LotType reference.
 */
namespace Shared.Common.Entities;

public class ProductType
{
    public Guid? Id { get; set; }
    public string Code { get; set; } = string.Empty;
    public LotType? LotType { get; set; }
}
