/*
 * Carries one stock row as plain settable data: ids beside their navigation objects, a status, a
 * unit factor and two quantities; nothing here computes one value from another.
 */
using System.Text.Json.Serialization;
using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>One stock row per product, packaging, handling unit, lot, batch, location, unit and status.</summary>
public class RawStockLevel
{
    public Guid ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    /// <summary>
    /// JsonIgnore keeps these three ids out of System.Text.Json reads and writes, while their
    /// navigation properties stay included.
    /// </summary>
    [JsonIgnore] public Guid? HandlingUnitId { get; set; }
    [JsonIgnore] public Guid? LotId { get; set; }
    [JsonIgnore] public Guid? ProductionBatchId { get; set; }
    public Guid LocationId { get; set; }
    public Guid UOMId { get; set; }
    public StockStatus Status { get; set; }
    public decimal UOMFactor { get; set; }
    public decimal Quantity { get; set; }
    public decimal BaseQuantity { get; set; }
    public UOM? BaseUOM { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public Lot? Lot { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Location? Location { get; set; }
    public UOM? UOM { get; set; }
}
