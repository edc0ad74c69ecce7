// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class CarrierService(IApiClient api) : ICarrierService
{
    public Task<List<Carrier>> GetAllAsync() =>
        api.CallAsync<List<Carrier>>(nameof(ICarrierService), nameof(GetAllAsync));
}
