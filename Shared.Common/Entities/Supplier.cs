/*
 * Supplier with a name, an egg flag, and laying house and product type lists that both start
 * empty.
 */
namespace Shared.Common.Entities;

public class Supplier
{
    public Guid? Id { get; set; }
    public List<SupplierLayingHouse> SupplierLayingHouses { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public bool SuppliesEggs { get; set; }
    public List<SupplierProductType> SupplierProductTypes { get; set; } = new();
}
