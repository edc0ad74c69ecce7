/*
 * Stock contract: stock levels for an optional filter, with negative levels included by default,
 * and current stock keyed by product id.
 */
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IInventoryService
{
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true);

    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(List<Guid> productIds, InventoryFilter? filter = null);
}
