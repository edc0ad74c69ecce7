/*
 * Contract for an async call that lists vehicles.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IVehicleService
{
    Task<List<Vehicle>> GetAllAsync();
}
