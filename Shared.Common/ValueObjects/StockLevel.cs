/*
 * Holds one stock position for a product, packaging, location, handling unit and lot. Quantity and
 * available amount are given in one unit and again in a base unit, together with a unit factor.
 */
using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

public class StockLevel
{
    /// <summary>
    /// Leaves every property at its default for setting one by one. The other constructor sets all
    /// twelve values at once, with only packaging, handling unit and lot allowed to be null.
    /// </summary>
    public StockLevel() { }

    // Argument order as the generated shape provider calls it.
    public StockLevel(Product product, ProductPackaging? productPackaging, Location location, HandlingUnit? handlingUnit, Lot? lot, UOM uom,
        decimal quantity, decimal available, UOM baseUOM, decimal baseQuantity, decimal baseAvailable, decimal uomFactor)
    {
        (Product, ProductPackaging, Location, HandlingUnit, Lot, UOM) = (product, productPackaging, location, handlingUnit, lot, uom);
        (Quantity, Available, BaseUOM, BaseQuantity, BaseAvailable, UOMFactor) = (quantity, available, baseUOM, baseQuantity, baseAvailable, uomFactor);
    }

    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    public Location? Location { get; set; }
    public Lot? Lot { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public UOM? UOM { get; set; }
    public decimal Available { get; set; }
    public Product? Product { get; set; }
    public UOM? BaseUOM { get; set; }
    public decimal BaseQuantity { get; set; }
    public decimal BaseAvailable { get; set; }
    /// <summary>
    /// Returns an empty string when no product is set.
    /// </summary>
    public string Name => Product?.Name ?? string.Empty;
}
