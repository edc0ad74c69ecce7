/*
 * Entity with just a nullable Guid Id, null until assigned.
 */
namespace Shared.Common.Entities;

public class ProductSupplier
{
    public Guid? Id { get; set; }
}
