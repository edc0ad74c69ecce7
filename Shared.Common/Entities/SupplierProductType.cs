/*
 * Links a supplier entry to a product type through ProductTypeId.
 */
namespace Shared.Common.Entities;

public class SupplierProductType
{
    public Guid? Id { get; set; }
    public Guid? ProductTypeId { get; set; }
}
