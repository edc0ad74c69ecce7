/*
 * One allocation of a line's quantity: product, lot, unit and packaging, moved from an origin
 * location and handling unit to a destination, with optional output lot and production batch.
 */
namespace Shared.Common.Entities;

public class DocumentLineAllocation
{
    public Guid? Id { get; set; }
    public decimal Quantity { get; set; }
    public Guid? ProductId { get; set; }
    /// <summary>
    /// Declared non-null but initialised with null!, so it is null until assigned.
    /// </summary>
    public Product Product { get; set; } = null!;
    public ProductPackaging? ProductPackaging { get; set; }
    public Lot? Lot { get; set; }
    public UOM? UOM { get; set; }
    public Location? OriginLocation { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    public Document? Document { get; set; }
    public DocumentLine? DocumentLine { get; set; }
    public Location? DestinationLocation { get; set; }
    public decimal UOMFactor { get; set; }
    public Lot? OutputLot { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
}
