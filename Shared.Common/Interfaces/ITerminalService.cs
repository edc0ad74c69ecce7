/*
 * Terminal contract: find by id with a nullable result, list with includes, and save.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITerminalService
{
    Task<Terminal?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Terminal>> GetAllAsync(string[]? includes = null);
    Task<Terminal> SaveAsync(Terminal terminal);
}
