// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class DocumentStatusService(IApiClient api) : IDocumentStatusService
{
    public Task<List<DocumentStatus>> GetAllAsync() =>
        api.CallAsync<List<DocumentStatus>>(nameof(IDocumentStatusService), nameof(GetAllAsync));
}
