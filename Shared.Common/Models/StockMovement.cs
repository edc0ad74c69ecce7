/*
 * Holds one stock movement as settable properties. The thirteen required members (ids, date and
 * direction) must be set in an object initializer, while quantities, status, totals and navigation
 * objects are optional.
 */
using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class StockMovement
{
    public required Guid MovementId { get; set; }
    public required Guid DocumentId { get; set; }
    public required Guid ProductId { get; set; }
    /// <summary>
    /// Required still applies to the nullable ids: they must be named in the initializer, though
    /// null is allowed.
    /// </summary>
    public required Guid? ProductPackagingId { get; set; }
    public required Guid LocationId { get; set; }
    public required Guid? CounterpartLocationId { get; set; }
    public required Guid UOMId { get; set; }
    public required Guid? HandlingUnitId { get; set; }
    public required Guid? LotId { get; set; }
    public required Guid? OutputLotId { get; set; }
    public required Guid? ProductionBatchId { get; set; }
    public required DateTime Date { get; set; }
    public required StockMovementDirection Direction { get; set; }
    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    /// <summary>
    /// Starts as string.Empty, so an instance made without a description reads empty, not null.
    /// </summary>
    public string Description { get; set; } = string.Empty;
    public StockStatus Status { get; set; }
    public decimal Available { get; set; }
    public decimal Total { get; set; }
    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Location? Location { get; set; }
    public Location? CounterpartLocation { get; set; }
    public UOM? UOM { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public Lot? Lot { get; set; }
    public Lot? OutputLot { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    /// <summary>
    /// Derived and read-only: it is null when Product is null, and otherwise it is the product's
    /// UOM.
    /// </summary>
    public UOM? ProductUOM => Product?.UOM;
}
