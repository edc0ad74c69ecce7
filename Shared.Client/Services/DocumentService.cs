// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

/// <summary>
/// Each call sends the interface and method names with each argument serialized as its declared
/// type, and deserializes the reply as the return type.
/// </summary>
public class DocumentService(IApiClient api) : IDocumentService
{
    /// <summary>
    /// Filter and include paths go as two separate arguments, in the order the interface method
    /// declares them.
    /// </summary>
    public Task<List<Document>> GetAllAsync(DocumentFilter filter, string[]? includes = null) =>
        api.CallAsync<List<Document>>(nameof(IDocumentService), nameof(GetAllAsync), Arg(filter), Arg(includes));

    public Task<Document?> FindByIdAsync(Guid id, string[]? includes = null) =>
        api.CallAsync<Document?>(nameof(IDocumentService), nameof(FindByIdAsync), Arg(id), Arg(includes));

    public Task<Document?> FindByBarcodeAsync(string barcode) =>
        api.CallAsync<Document?>(nameof(IDocumentService), nameof(FindByBarcodeAsync), Arg(barcode));

    /// <summary>
    /// The reply is read as Guid?, so a null from the server comes through as null.
    /// </summary>
    public Task<Guid?> SaveDocumentAsync(Document document) =>
        api.CallAsync<Guid?>(nameof(IDocumentService), nameof(SaveDocumentAsync), Arg(document));
}
