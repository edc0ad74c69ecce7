/*
 * Customer filter with optional search text and a pending-orders flag.
 */
namespace Shared.Common.Filters;

public class CustomerFilter
{
    public string? SearchText { get; set; }
    public bool? HasPendingOrders { get; set; }
}
