/*
 * Entity with just a nullable Guid Id, null until assigned.
 */
namespace Shared.Common.Entities;

public class PackagingMaterialAllocation
{
    public Guid? Id { get; set; }
}
