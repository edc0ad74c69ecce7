// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class DocumentTypeService(IApiClient api) : IDocumentTypeService
{
    public Task<List<DocumentType>> GetAllAsync() =>
        api.CallAsync<List<DocumentType>>(nameof(IDocumentTypeService), nameof(GetAllAsync));
}
