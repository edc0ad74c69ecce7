/*
 * Returns every document status from the database, untracked and in ascending order of code.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class DocumentStatusService(AppDbContext db) : IDocumentStatusService
{
    public Task<List<DocumentStatus>> GetAllAsync() => db.DocumentStatuses.AsNoTracking().OrderBy(e => e.Code).ToListAsync();
}
