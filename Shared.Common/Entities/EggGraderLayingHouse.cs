/*
 * Entity holding only a nullable Guid Id, null by default.
 */
namespace Shared.Common.Entities;

public class EggGraderLayingHouse
{
    public Guid? Id { get; set; }
}
