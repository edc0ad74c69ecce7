// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

/// <summary>
/// Each method sends nameof(ISupplierService), its own method name and its arguments, each wrapped
/// by Arg in parameter order, to CallAsync and returns that task unawaited.
/// </summary>
public class SupplierService(IApiClient api) : ISupplierService
{
    /// <summary>
    /// A null includes is forwarded as is, not replaced by an empty array.
    /// </summary>
    public Task<Supplier?> FindByIdAsync(Guid id, string[]? includes = null) =>
        api.CallAsync<Supplier?>(nameof(ISupplierService), nameof(FindByIdAsync), Arg(id), Arg(includes));

    public Task<Supplier> SaveAsync(Supplier supplier) =>
        api.CallAsync<Supplier>(nameof(ISupplierService), nameof(SaveAsync), Arg(supplier));

    public Task<List<Supplier>> GetAllAsync(SupplierFilter filter, string[]? includes = null) =>
        api.CallAsync<List<Supplier>>(nameof(ISupplierService), nameof(GetAllAsync), Arg(filter), Arg(includes));
}
