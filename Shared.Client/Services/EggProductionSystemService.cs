// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class EggProductionSystemService(IApiClient api) : IEggProductionSystemService
{
    public Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false) =>
        api.CallAsync<List<EggProductionSystem>>(nameof(IEggProductionSystemService), nameof(GetAllAsync), Arg(includes), Arg(includeDeleted));
}
