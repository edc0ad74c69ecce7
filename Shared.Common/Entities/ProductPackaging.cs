/*
 * Named packaging holding a decimal Quantity that is zero until set.
 */
namespace Shared.Common.Entities;

public class ProductPackaging
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
}
