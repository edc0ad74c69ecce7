/*
 * Contract for an async call that lists drivers.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDriverService
{
    Task<List<Driver>> GetAllAsync();
}
