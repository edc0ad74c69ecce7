/*
 * Contract for an async call that lists all series.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ISeriesService
{
    Task<List<Series>> GetAllAsync();
}
