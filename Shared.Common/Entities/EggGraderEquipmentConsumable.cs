/*
 * Entity with just a nullable Guid Id, unset when first created.
 */
namespace Shared.Common.Entities;

public class EggGraderEquipmentConsumable
{
    public Guid? Id { get; set; }
}
