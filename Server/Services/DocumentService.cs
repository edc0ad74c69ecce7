/*
 * Reads and saves documents for the hub's IDocumentService calls. Reads start from Query, and
 * GetAllAsync narrows it by whichever filter fields are set. SaveDocumentAsync writes the document
 * through EntityWriter, fills defaults and a barcode for new ones, and logs a status change. It
 * then hands the lines to SaveLinesAsync, which writes allocations and, through SaveLotAsync,
 * lots. Barcodes and lot codes take numbers from NextNumberAsync, and all changes reach the
 * database in the one SaveChangesAsync at the end.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class DocumentService(AppDbContext db) : IDocumentService
{
    /// <summary>
    /// Untracked, but identity resolution makes a row reached twice through the includes a single
    /// object; split queries load each include separately; soft-deleted documents never appear.
    /// </summary>
    private IQueryable<Document> Query(string[]? includes) =>
        db.Documents.AsNoTrackingWithIdentityResolution().AsSplitQuery().Where(d => !d.IsDeleted).WithIncludes(includes);

    public Task<List<Document>> GetAllAsync(DocumentFilter filter, string[]? includes = null)
    {
        var query = Query(includes);
        if (filter.DocumentTypeId.HasValue)
            query = query.Where(d => EF.Property<Guid?>(d, "DocumentTypeId") == filter.DocumentTypeId);
        // An empty list counts as no filter, not as a filter that matches nothing.
        if (filter.DocumentStatusIds is { Count: > 0 })
        {
            var ids = filter.DocumentStatusIds.Select(i => (Guid?)i).ToList();
            query = query.Where(d => ids.Contains(EF.Property<Guid?>(d, "DocumentStatusId")));
        }
        if (filter.ExcludedDocumentStatusIds is { Count: > 0 })
        {
            var ids = filter.ExcludedDocumentStatusIds.Select(i => (Guid?)i).ToList();
            query = query.Where(d => !ids.Contains(EF.Property<Guid?>(d, "DocumentStatusId")));
        }
        if (filter.Date.HasValue)
        {
            // The day that starts at the given time (the client sends its own midnight).
            var from = filter.Date.Value;
            // Half-open range: a midnight M keeps dates from M up to, but not including, M plus
            // one day.
            var to = from.AddDays(1);
            query = query.Where(d => d.Date >= from && d.Date < to);
        }
        if (filter.CustomerId.HasValue)
            query = query.Where(d => EF.Property<Guid?>(d, "CustomerId") == filter.CustomerId);
        if (filter.SupplierId.HasValue)
            query = query.Where(d => EF.Property<Guid?>(d, "SupplierId") == filter.SupplierId);
        return query.ToListAsync();
    }

    public Task<Document?> FindByIdAsync(Guid id, string[]? includes = null) =>
        Query(includes).FirstOrDefaultAsync(d => d.Id == id);

    public Task<Document?> FindByBarcodeAsync(string barcode) =>
        Query(["DocumentType", "DocumentStatus"]).FirstOrDefaultAsync(d => d.Barcode == barcode);

    /// <summary>
    /// Saves the document with its lines, allocations and (for documents that describe their lots,
    /// all but outgoing ones) the allocations' lots; lines and allocations missing from the graph
    /// are removed. A new document takes the next number of its type in its series.
    /// </summary>
    public async Task<Guid?> SaveDocumentAsync(Document document)
    {
        // A document without an Id is new; with one, the stored row is loaded tracked. An Id not
        // found in the database leaves existing null, and the later steps treat the document as
        // new.
        var existing = document.Id is { } id ? await db.Documents.FirstOrDefaultAsync(d => d.Id == id) : null;
        // Read before Write so the stored status can be compared with the incoming one.
        var oldStatusId = existing == null ? null : db.Entry(existing).Property<Guid?>("DocumentStatusId").CurrentValue;
        var entity = EntityWriter.Write(db, document, existing);
        var entry = db.Entry(entity);
        var documentId = entity.Id!.Value;
        // Looked up by the shadow DocumentTypeId; a missing or unknown type throws before anything
        // is saved.
        var type = await db.DocumentTypes.AsNoTracking()
            .FirstOrDefaultAsync(t => t.Id == entry.Property<Guid?>("DocumentTypeId").CurrentValue)
            ?? throw new InvalidOperationException("Documento sem tipo.");

        if (existing == null)
        {
            if (entity.CreatedAt == default) entity.CreatedAt = DateTime.UtcNow;
            if (entity.Date == default) entity.Date = DateTime.Today;
            if (string.IsNullOrEmpty(entity.Barcode))
            {
                var seriesId = entry.Property<Guid?>("SeriesId").CurrentValue;
                var series = await db.Series.AsNoTracking().FirstOrDefaultAsync(s => s.Id == seriesId);
                var number = await NextNumberAsync(seriesId, type.Id);
                // Blank parts are dropped: type RM, series code A and counter 7 give RM-A-000007,
                // and without a series the result is RM-000007.
                entity.Barcode = string.Join("-", new[] { type.Code, series?.Code, number.ToString("D6") }.Where(p => !string.IsNullOrEmpty(p)));
            }
        }

        var statusId = entry.Property<Guid?>("DocumentStatusId").CurrentValue;
        // Logged whenever the status differs from the stored one, including a new document's first
        // status; a null status logs nothing.
        if (statusId != null && statusId != oldStatusId)
        {
            var change = db.DocumentStatusChanges.Add(new DocumentStatusChange { Id = Guid.NewGuid(), Date = DateTime.UtcNow });
            change.Property<Guid?>("DocumentId").CurrentValue = documentId;
            change.Property<Guid?>("DocumentStatusId").CurrentValue = statusId;
        }

        // A null line list leaves the stored lines untouched, while an empty list removes them
        // all. Lots are written for every operation type except Outgoing.
        if (document.DocumentLines != null)
            await SaveLinesAsync(document, entity, type.OperationType != OperationType.Outgoing);

        // One save commits the document, lines, allocations, lots, status change and counter
        // increments together.
        await db.SaveChangesAsync();
        return documentId;
    }

    private async Task SaveLinesAsync(Document document, Document entity, bool ownsLots)
    {
        var documentId = entity.Id!.Value;
        var lines = await db.DocumentLines.Where(l => EF.Property<Guid?>(l, "DocumentId") == documentId).ToListAsync();
        var lineIds = lines.Select(l => l.Id).ToList();
        // Allocations are found through the document or through any of its stored lines.
        var allocations = await db.DocumentLineAllocations
            .Where(a => EF.Property<Guid?>(a, "DocumentId") == documentId || lineIds.Contains(EF.Property<Guid?>(a, "DocumentLineId")))
            .ToListAsync();
        // Keyed by reference: one Lot object shared by several allocations is saved once, while
        // two distinct objects with equal contents are saved separately.
        var lots = new Dictionary<Lot, Guid>(ReferenceEqualityComparer.Instance);
        var keptLines = new HashSet<Guid>();
        var keptAllocations = new HashSet<Guid>();

        foreach (var line in document.DocumentLines!)
        {
            // A line matches a stored one only by an equal, non-null Id; otherwise Write receives
            // null as the existing row.
            var lineEntity = EntityWriter.Write(db, line, lines.FirstOrDefault(l => l.Id != null && l.Id == line.Id));
            var lineEntry = db.Entry(lineEntity);
            lineEntry.Property<Guid?>("DocumentId").CurrentValue = documentId;
            keptLines.Add(lineEntity.Id!.Value);

            foreach (var allocation in line.DocumentLineAllocations)
            {
                var allocationEntity = EntityWriter.Write(db, allocation, allocations.FirstOrDefault(a => a.Id != null && a.Id == allocation.Id));
                var allocationEntry = db.Entry(allocationEntity);
                allocationEntry.Property<Guid?>("DocumentId").CurrentValue = documentId;
                allocationEntry.Property<Guid?>("DocumentLineId").CurrentValue = lineEntity.Id;
                allocationEntity.ProductId ??= lineEntity.ProductId;
                // For outgoing documents this step is skipped, so no lot is written here.
                if (ownsLots && allocation.Lot != null)
                {
                    if (!lots.TryGetValue(allocation.Lot, out var lotId))
                        lots[allocation.Lot] = lotId = await SaveLotAsync(allocation.Lot, entity, allocationEntity.ProductId);
                    allocationEntry.Property<Guid?>("LotId").CurrentValue = lotId;
                }
                keptAllocations.Add(allocationEntity.Id!.Value);
            }
        }

        // Runs after the loop, once every kept Id is known; allocations are removed before lines.
        db.DocumentLineAllocations.RemoveRange(allocations.Where(a => !keptAllocations.Contains(a.Id!.Value)));
        db.DocumentLines.RemoveRange(lines.Where(l => !keptLines.Contains(l.Id!.Value)));
    }

    /// <summary>A lot described on the document: a new one gets a code from its series' lot counter.</summary>
    private async Task<Guid> SaveLotAsync(Lot lot, Document document, Guid? productId)
    {
        // Uses the same new-or-existing rule as the document: no Id, or an unknown Id, gives a new
        // lot.
        var existing = lot.Id is { } id ? await db.Lots.FirstOrDefaultAsync(l => l.Id == id) : null;
        var entity = EntityWriter.Write(db, lot, existing);
        var entry = db.Entry(entity);
        if (existing == null)
        {
            // A new lot takes the document's series and the allocation's product only where it has
            // none of its own.
            var seriesId = db.Entry(document).Property<Guid?>("SeriesId").CurrentValue;
            entry.Property<Guid?>("SeriesId").CurrentValue ??= seriesId;
            entry.Property<Guid?>("ProductId").CurrentValue ??= productId;
            if (string.IsNullOrEmpty(entity.Code))
            {
                var series = await db.Series.AsNoTracking().FirstOrDefaultAsync(s => s.Id == seriesId);
                var number = await NextNumberAsync(seriesId, null);
                // Lot codes use the series' lot counter: series A and counter 3 give L-A-000003.
                entity.Code = string.Join("-", new[] { "L", series?.Code, number.ToString("D6") }.Where(p => !string.IsNullOrEmpty(p)));
            }
        }
        return entity.Id!.Value;
    }

    /// <summary>Raises the counter of a series and document type (no type: the series' lots) and returns its new number.</summary>
    private async Task<int> NextNumberAsync(Guid? seriesId, Guid? documentTypeId)
    {
        // Local is searched first so several calls within one save share a counter. Two new lots
        // with blank codes get consecutive numbers instead of each adding its own counter.
        var counter = db.SequenceCounters.Local.FirstOrDefault(c => c.SeriesId == seriesId && c.DocumentTypeId == documentTypeId)
            ?? await db.SequenceCounters.FirstOrDefaultAsync(c => c.SeriesId == seriesId && c.DocumentTypeId == documentTypeId);
        if (counter == null)
            db.SequenceCounters.Add(counter = new SequenceCounter { Id = Guid.NewGuid(), SeriesId = seriesId, DocumentTypeId = documentTypeId });
        // The increment lives only in memory until the caller's SaveChangesAsync; a counter at 41
        // returns 42 and keeps it.
        return ++counter.LastNumber;
    }
}
