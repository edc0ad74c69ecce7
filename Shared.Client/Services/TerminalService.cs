// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

/// <summary>
/// Each method sends nameof(ITerminalService), its own method name and each argument wrapped by
/// Arg, in parameter order, to CallAsync and returns that task unawaited.
/// </summary>
public class TerminalService(IApiClient api) : ITerminalService
{
    public Task<Terminal?> FindByIdAsync(Guid id, string[]? includes = null) =>
        api.CallAsync<Terminal?>(nameof(ITerminalService), nameof(FindByIdAsync), Arg(id), Arg(includes));

    /// <summary>
    /// Only includes is sent, so this call carries no filter.
    /// </summary>
    public Task<List<Terminal>> GetAllAsync(string[]? includes = null) =>
        api.CallAsync<List<Terminal>>(nameof(ITerminalService), nameof(GetAllAsync), Arg(includes));

    public Task<Terminal> SaveAsync(Terminal terminal) =>
        api.CallAsync<Terminal>(nameof(ITerminalService), nameof(SaveAsync), Arg(terminal));
}
