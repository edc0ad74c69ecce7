/*
 * Passes both stock queries straight to the injected inventory repository with the arguments
 * unchanged, so filtering and whether negative levels are kept are decided there.
 */
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Server.Services;

public class InventoryService(IInventoryRepository repository) : IInventoryService
{
    public Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true) =>
        repository.GetStockLevelsAsync(filter, includeNegative);

    public Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(List<Guid> productIds, InventoryFilter? filter = null) =>
        repository.GetCurrentStockForProductsAsync(productIds, filter);
}
