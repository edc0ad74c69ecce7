/*
 * Loads all document types untracked, each with its status mappings included; no ordering is
 * applied, so the database decides the order.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class DocumentTypeService(AppDbContext db) : IDocumentTypeService
{
    public Task<List<DocumentType>> GetAllAsync() =>
        db.DocumentTypes.AsNoTracking().Include(t => t.DocumentTypeDocumentStatusMappings).ToListAsync();
}
