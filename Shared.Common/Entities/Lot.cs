/*
 * Codes and dates of a lot, plus its type, series, product, production system and packing center.
 * Each of the four requirement properties reads the matching setting from LotType and falls back
 * to Unused when no LotType is set, so a lot without a type reports every one of those fields as
 * Unused.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class Lot
{
    public Guid? Id { get; set; }
    public string Code { get; set; } = string.Empty;
    public string? SupplierLotCode { get; set; }
    public string? EggProducerCode { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public LotType? LotType { get; set; }
    public PropertyRequirement EggProducerCodeRequirement => LotType?.EggProducerCodeRequirement ?? PropertyRequirement.Unused;
    public PropertyRequirement LayDateRequirement => LotType?.LayDateRequirement ?? PropertyRequirement.Unused;
    public PropertyRequirement BestBeforeDateRequirement => LotType?.BestBeforeDateRequirement ?? PropertyRequirement.Unused;
    public PropertyRequirement ProductionDateRequirement => LotType?.ProductionDateRequirement ?? PropertyRequirement.Unused;
    public Series? Series { get; set; }
    public Product? Product { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Location? PackingCenterLocation { get; set; }
}
