/*
 * Entity with just a nullable Guid Id, which starts as null.
 */
namespace Shared.Common.Entities;

public class EggGraderType
{
    public Guid? Id { get; set; }
}
