/*
 * Entity with just a nullable Guid Id, null until assigned.
 */
namespace Shared.Common.Entities;

public class EggGrade
{
    public Guid? Id { get; set; }
}
