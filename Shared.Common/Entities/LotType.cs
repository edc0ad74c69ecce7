/*
 * States per lot type whether each of four lot fields is unused, optional or required; each starts
 * as Unused, the enum's zero value.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class LotType
{
    public Guid? Id { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
}
