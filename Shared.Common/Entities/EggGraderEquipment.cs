/*
 * Entity holding only a nullable Guid Id, which starts as null.
 */
namespace Shared.Common.Entities;

public class EggGraderEquipment
{
    public Guid? Id { get; set; }
}
