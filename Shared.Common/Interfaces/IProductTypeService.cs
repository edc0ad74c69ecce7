/*
 * Contract for an async call that lists product types.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductTypeService
{
    Task<List<ProductType>> GetAllAsync();
}
