/*
 * Contract for an async call that lists document statuses.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentStatusService
{
    Task<List<DocumentStatus>> GetAllAsync();
}
