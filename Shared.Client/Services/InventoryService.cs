// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

/// <summary>
/// Forwards both stock calls to the server, sending every parameter, defaults included, as a
/// serialized argument.
/// </summary>
public class InventoryService(IApiClient api) : IInventoryService
{
    /// <summary>
    /// A null filter is serialized and sent as is, with the includeNegative flag as the second
    /// argument.
    /// </summary>
    public Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true) =>
        api.CallAsync<List<StockLevel>>(nameof(IInventoryService), nameof(GetStockLevelsAsync), Arg(filter), Arg(includeNegative));

    /// <summary>
    /// The reply is deserialized as Dictionary&lt;Guid, decimal&gt;.
    /// </summary>
    public Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(List<Guid> productIds, InventoryFilter? filter = null) =>
        api.CallAsync<Dictionary<Guid, decimal>>(nameof(IInventoryService), nameof(GetCurrentStockForProductsAsync), Arg(productIds), Arg(filter));
}
