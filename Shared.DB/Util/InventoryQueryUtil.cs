using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Data.DbContexts;

namespace Shared.DB.Util;

public static class InventoryQueryUtil
{
    /// <summary>
    /// One row of the stock queries below: TotalStock is in the product's own unit, and
    /// ProductPackagingId stays null in the per-product query, which doesn't group by it.
    /// </summary>
    public class ProductStock
    {
        public Guid ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal TotalStock { get; set; }
    }

    /// <summary>
    /// Stock movements from the allocations of documents whose current status mapping moves stock:
    /// in at the destination (MovesStockIn), out at the origin (MovesStockOut). A document with both
    /// locations whose status moves stock out but not in (a transfer on its way) puts the stock in
    /// the in-transit location. Stock that enters under a status that is not final is NonAvailable.
    /// StartDate is not applied here: the history's running totals need the earlier movements.
    /// </summary>
    public static IQueryable<StockMovement> BuildMovementQuery(AppDbContext context, InventoryFilter filter)
    {
        // BuildMovementQuery filters first on allocation fields and then projects each allocation
        // into up to two signed movements. It applies the location filters only after that,
        // because a movement's LocationId depends on which projection made it. The two stock
        // queries group those movements and convert the sums into the product's unit. Nothing runs
        // until the caller enumerates the query. Allocations whose line or document is
        // soft-deleted are left out.
        var allocations = context.DocumentLineAllocations.AsNoTracking()
            .Where(a => a.DocumentLine!.IsDeleted == false && a.Document!.IsDeleted == false);

        // The end date counts as a whole day: an end time of 15:00 on day D keeps documents dated
        // before midnight at the start of day D+1.
        if (filter.EndDate.HasValue) allocations = allocations.Where(a => a.Document!.Date < filter.EndDate.Value.Date.AddDays(1));
        if (filter.DocumentId.HasValue) allocations = allocations.Where(a => a.Document!.Id == filter.DocumentId);
        if (filter.ProductId.HasValue) allocations = allocations.Where(a => a.ProductId == filter.ProductId);
        if (filter.ProductTypeIds is { Count: > 0 }) allocations = allocations.Where(a => filter.ProductTypeIds.Contains(a.Product.ProductType!.Id!.Value));
        if (filter.LotId.HasValue) allocations = allocations.Where(a => a.Lot!.Id == filter.LotId);
        if (!string.IsNullOrEmpty(filter.LotCode)) allocations = allocations.Where(a => a.Lot!.Code == filter.LotCode);
        // LotCodeSearch matches any lot code that contains it, while LotCode above needs an exact
        // match.
        if (!string.IsNullOrEmpty(filter.LotCodeSearch)) allocations = allocations.Where(a => a.Lot!.Code.Contains(filter.LotCodeSearch));
        if (!string.IsNullOrEmpty(filter.EggProducerCode)) allocations = allocations.Where(a => a.Lot!.EggProducerCode == filter.EggProducerCode);
        if (filter.MinLayingDate.HasValue) allocations = allocations.Where(a => a.Lot!.LayDate >= filter.MinLayingDate);
        if (filter.OutputLotId.HasValue) allocations = allocations.Where(a => a.OutputLot!.Id == filter.OutputLotId);

        // Each flag is true when any mapping of the document's type for its current status sets
        // it, so one status can move stock both in and out.
        var withStatus = allocations.Select(a => new
        {
            A = a,
            In = a.Document!.DocumentType!.DocumentTypeDocumentStatusMappings.Any(m => m.DocumentStatusId == a.Document.DocumentStatus!.Id && m.MovesStockIn),
            Out = a.Document.DocumentType.DocumentTypeDocumentStatusMappings.Any(m => m.DocumentStatusId == a.Document.DocumentStatus!.Id && m.MovesStockOut),
            Final = a.Document.DocumentType.DocumentTypeDocumentStatusMappings.Any(m => m.DocumentStatusId == a.Document.DocumentStatus!.Id && m.IsFinal),
        });

        // Stock entering under a status that isn't final is counted but marked NonAvailable.
        var inAtDestination = withStatus.Where(x => x.In && x.A.DestinationLocation != null).Select(x => new StockMovement
        {
            MovementId = x.A.Id!.Value, DocumentId = x.A.Document!.Id!.Value, ProductId = x.A.ProductId!.Value,
            ProductPackagingId = x.A.ProductPackaging!.Id, LocationId = x.A.DestinationLocation!.Id!.Value,
            CounterpartLocationId = x.A.OriginLocation!.Id, UOMId = x.A.UOM!.Id!.Value,
            HandlingUnitId = x.A.DestinationHandlingUnit!.Id, LotId = x.A.Lot!.Id, OutputLotId = x.A.OutputLot!.Id,
            ProductionBatchId = x.A.ProductionBatch!.Id, Date = x.A.Document.Date, Direction = StockMovementDirection.Input,
            Quantity = x.A.Quantity, UOMFactor = x.A.UOMFactor,
            Status = x.Final ? StockStatus.Available : StockStatus.NonAvailable,
        });

        // Outgoing quantity is negated so that summing movements gives the balance; the
        // counterpart is the in-transit location while the destination hasn't received the stock.
        var outAtOrigin = withStatus.Where(x => x.Out && x.A.OriginLocation != null).Select(x => new StockMovement
        {
            MovementId = x.A.Id!.Value, DocumentId = x.A.Document!.Id!.Value, ProductId = x.A.ProductId!.Value,
            ProductPackagingId = x.A.ProductPackaging!.Id, LocationId = x.A.OriginLocation!.Id!.Value,
            CounterpartLocationId = x.A.DestinationLocation != null && !x.In ? Location.InTransitId : x.A.DestinationLocation!.Id,
            UOMId = x.A.UOM!.Id!.Value,
            HandlingUnitId = x.A.OriginHandlingUnit!.Id, LotId = x.A.Lot!.Id, OutputLotId = x.A.OutputLot!.Id,
            ProductionBatchId = x.A.ProductionBatch!.Id, Date = x.A.Document.Date, Direction = StockMovementDirection.Output,
            Quantity = -x.A.Quantity, UOMFactor = x.A.UOMFactor, Status = StockStatus.Available,
        });

        // This row mirrors the origin's output as a positive NonAvailable input at the in-transit
        // location, so the stock stays counted until a status that moves it in applies.
        var inTransit = withStatus.Where(x => x.Out && !x.In && x.A.OriginLocation != null && x.A.DestinationLocation != null).Select(x => new StockMovement
        {
            MovementId = x.A.Id!.Value, DocumentId = x.A.Document!.Id!.Value, ProductId = x.A.ProductId!.Value,
            ProductPackagingId = x.A.ProductPackaging!.Id, LocationId = Location.InTransitId,
            CounterpartLocationId = x.A.OriginLocation!.Id, UOMId = x.A.UOM!.Id!.Value,
            HandlingUnitId = x.A.DestinationHandlingUnit!.Id, LotId = x.A.Lot!.Id, OutputLotId = x.A.OutputLot!.Id,
            ProductionBatchId = x.A.ProductionBatch!.Id, Date = x.A.Document.Date, Direction = StockMovementDirection.Input,
            Quantity = x.A.Quantity, UOMFactor = x.A.UOMFactor, Status = StockStatus.NonAvailable,
        });

        // Concat keeps every row. A transfer whose status moves stock both in and out gives a
        // destination input plus an origin output. One that only moves it out gives an origin
        // output plus an in-transit input.
        var movements = inAtDestination.Concat(outAtOrigin).Concat(inTransit);

        // These filters act on the projected movements because the location and handling unit
        // differ between the input and output rows of one allocation.
        if (filter.HandlingUnitId.HasValue) movements = movements.Where(m => m.HandlingUnitId == filter.HandlingUnitId);
        if (filter.HasHandlingUnit.HasValue) movements = movements.Where(m => (m.HandlingUnitId != null) == filter.HasHandlingUnit.Value);
        if (filter.LocationIds is { Count: > 0 }) movements = movements.Where(m => filter.LocationIds.Contains(m.LocationId));
        if (filter.ExcludedLocationIds is { Count: > 0 }) movements = movements.Where(m => !filter.ExcludedLocationIds.Contains(m.LocationId));
        // Only the building itself and the locations whose ParentId is the building match; deeper
        // descendants do not.
        if (filter.BuildingId.HasValue)
            movements = movements.Where(m => context.Locations.Any(l => l.Id == m.LocationId && (l.Id == filter.BuildingId || l.ParentId == filter.BuildingId)));
        if (!filter.IncludeTransit) movements = movements.Where(m => m.LocationId != Location.InTransitId);
        // In-transit rows pass this test without a lookup in the location table; only the
        // IncludeTransit check above removes them.
        if (!filter.IncludeVirtual)
            movements = movements.Where(m => m.LocationId == Location.InTransitId || !context.Locations.Any(l => l.Id == m.LocationId && l.IsVirtual));

        return movements;
    }

    /// <summary>Stock per product and packaging, in the product's unit.</summary>
    public static IQueryable<ProductStock> CurrentStockByProductAndPackagingQuery(AppDbContext context, InventoryFilter filter) =>
        BuildMovementQuery(context, filter)
            .GroupBy(m => new { m.ProductId, m.ProductPackagingId })
            .Select(g => new ProductStock
            {
                ProductId = g.Key.ProductId,
                ProductPackagingId = g.Key.ProductPackagingId,
                TotalStock = g.Sum(m => m.Quantity * m.UOMFactor)
                    / context.Products.Where(p => p.Id == g.Key.ProductId).Select(p => p.UOM.Factor).First(),
            });

    /// <summary>Stock per product, in the product's unit.</summary>
    public static IQueryable<ProductStock> CurrentStockByProductQuery(AppDbContext context, InventoryFilter filter) =>
        BuildMovementQuery(context, filter)
            .GroupBy(m => m.ProductId)
            .Select(g => new ProductStock
            {
                ProductId = g.Key,
                TotalStock = g.Sum(m => m.Quantity * m.UOMFactor)
                    / context.Products.Where(p => p.Id == g.Key).Select(p => p.UOM.Factor).First(),
            });
}
