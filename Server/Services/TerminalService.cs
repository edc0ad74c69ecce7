/*
 * Reads terminals untracked, by id or all sorted by name, and saves one terminal: EntityWriter
 * copies its values onto a tracked or new row and sets its reference keys from their Ids without
 * touching those rows, then one save commits and the terminal is reread with
 * TerminalUtil.PdaIncludes.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Services;

public class TerminalService(AppDbContext db) : ITerminalService
{
    public Task<Terminal?> FindByIdAsync(Guid id, string[]? includes = null) =>
        db.Terminals.AsNoTracking().WithIncludes(includes).FirstOrDefaultAsync(t => t.Id == id);

    public Task<List<Terminal>> GetAllAsync(string[]? includes = null) =>
        db.Terminals.AsNoTracking().WithIncludes(includes).OrderBy(t => t.Name).ToListAsync();

    /// <summary>Saves the terminal itself (its type and series by reference) and returns it as the scan terminal reads it.</summary>
    public async Task<Terminal> SaveAsync(Terminal terminal)
    {
        var existing = terminal.Id is { } id ? await db.Terminals.FirstOrDefaultAsync(t => t.Id == id) : null;
        var entity = EntityWriter.Write(db, terminal, existing);
        await db.SaveChangesAsync();
        return (await FindByIdAsync(entity.Id!.Value, TerminalUtil.PdaIncludes))!;
    }
}
