/*
 * Contract that lists customers for a CustomerFilter, with optional includes.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface ICustomerService
{
    Task<List<Customer>> GetAllAsync(CustomerFilter filter, string[]? includes = null);
}
