/*
 * Supplier contract: find by id with a nullable result, save returning a Supplier, and listing by
 * filter.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface ISupplierService
{
    Task<Supplier?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Supplier> SaveAsync(Supplier supplier);
    Task<List<Supplier>> GetAllAsync(SupplierFilter filter, string[]? includes = null);
}
