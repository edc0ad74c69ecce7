/*
 * Extra unit entry for a product; its UOM is unset at creation.
 */
namespace Shared.Common.Entities;

public class ProductUom
{
    public Guid? Id { get; set; }
    public UOM UOM { get; set; } = null!;
}
