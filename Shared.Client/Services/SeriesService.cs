// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class SeriesService(IApiClient api) : ISeriesService
{
    public Task<List<Series>> GetAllAsync() =>
        api.CallAsync<List<Series>>(nameof(ISeriesService), nameof(GetAllAsync));
}
