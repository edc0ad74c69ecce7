/*
 * Entity with a nullable Id and a decimal BaseQuantity starting at zero.
 */
namespace Shared.Common.Entities;

public class BOM
{
    public Guid? Id { get; set; }
    public decimal BaseQuantity { get; set; }
}
