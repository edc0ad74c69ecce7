/*
 * Supplier filter with optional search text and optional product type ids.
 */
namespace Shared.Common.Filters;

public class SupplierFilter
{
    public string? SearchText { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
}
