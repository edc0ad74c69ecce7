/*
 * Criteria for inventory queries: product, locations, handling unit, lot and output lot, document,
 * building, dates, producer code, product types and defects. Every field except IncludeVirtual and
 * IncludeTransit is nullable; those two are plain bools, so a new filter has both of them false.
 */
namespace Shared.Common.Filters;

public class InventoryFilter
{
    public Guid? ProductId { get; set; }
    public List<Guid>? LocationIds { get; set; }
    public Guid? HandlingUnitId { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public Guid? DocumentId { get; set; }
    public Guid? BuildingId { get; set; }
    public string? LotCodeSearch { get; set; }
    public Guid? LotId { get; set; }
    public string? LotCode { get; set; }
    public Guid? OutputLotId { get; set; }
    public List<Guid>? ExcludedLocationIds { get; set; }
    public string? EggProducerCode { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    public List<Guid>? EggDefectIds { get; set; }
    public bool? HasDefect { get; set; }
    public bool? HasHandlingUnit { get; set; }
    public bool IncludeVirtual { get; set; }
    public bool IncludeTransit { get; set; }
    public DateTime? MinLayingDate { get; set; }
}
