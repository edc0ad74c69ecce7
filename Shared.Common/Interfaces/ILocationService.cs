/*
 * Lists the locations that match a LocationFilter, with optional includes.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface ILocationService
{
    Task<List<Location>> GetAllAsync(LocationFilter filter, string[]? includes = null);
}
