/*
 * Entity with just a nullable Guid Id, null until assigned.
 */
namespace Shared.Common.Entities;

public class ProductionRunProduct
{
    public Guid? Id { get; set; }
}
