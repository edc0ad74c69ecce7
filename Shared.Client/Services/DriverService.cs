// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class DriverService(IApiClient api) : IDriverService
{
    public Task<List<Driver>> GetAllAsync() =>
        api.CallAsync<List<Driver>>(nameof(IDriverService), nameof(GetAllAsync));
}
