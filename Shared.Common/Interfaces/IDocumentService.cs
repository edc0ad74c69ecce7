/*
 * Document contract: list by filter, find by id or barcode with nullable results, and save, which
 * yields a nullable Guid.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IDocumentService
{
    Task<List<Document>> GetAllAsync(DocumentFilter filter, string[]? includes = null);
    Task<Document?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Document?> FindByBarcodeAsync(string barcode);
    Task<Guid?> SaveDocumentAsync(Document document);
}
