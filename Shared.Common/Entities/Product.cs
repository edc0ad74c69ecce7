/*
 * Product with a type, a production system, a base UOM, a tracking type and extra units; UOM and
 * StockTrackingType are declared non-null but unset at creation.
 */
namespace Shared.Common.Entities;

public class Product
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public ProductType? ProductType { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public UOM UOM { get; set; } = null!;
    public StockTrackingType StockTrackingType { get; set; } = null!;
    public EggProductionSystem? EggProductionSystem { get; set; }
    public List<ProductUom> ProductUoms { get; set; } = new();
}
