/*
 * Contract for an async call that lists document types.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentTypeService
{
    Task<List<DocumentType>> GetAllAsync();
}
