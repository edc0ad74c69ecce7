/*
 * Contract for an async call that lists carriers and takes no arguments.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ICarrierService
{
    Task<List<Carrier>> GetAllAsync();
}
