/*
 * Reads inventory data and turns stock movements into stock levels, movement history and balances
 * based on documents. Movements from BuildMovementQuery are grouped and summed in the database,
 * loaded with their related entities through EfNoTrackingGraphLoader, and converted into the
 * product's base unit. GetRawStockLevelsAsync feeds GetStockLevelsCoreAsync, and that feeds the
 * plain and normalized stock-level methods and the handling-unit lookup. History keeps a
 * chronological running total over converted movements and trims the result to a start date with a
 * binary search. The balance and current-stock methods query document allocations, document lines
 * and InventoryQueryUtil helpers directly.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Util;
using System.Diagnostics;
using static Shared.DB.Util.InventoryQueryUtil;

namespace Shared.DB.Repositories;

public class DBInventoryRepository : IInventoryRepository
{
    /// <summary>
    /// Every query in this class reads through this one context. Its operations are awaited one
    /// after another because a DbContext does not support concurrent calls.
    /// </summary>
    protected readonly AppDbContext _dbContext;
    protected readonly IEggProductionSystemRepository _eggProductionSystemRepository;
    protected readonly ILocationRepository _locationRepository;
    protected readonly IProductRepository _productRepository;
    protected readonly IProductTypeRepository _productTypeRepository;
    protected readonly IStockTrackingTypeRepository _stockTrackingTypeRepository;

    public DBInventoryRepository(
        AppDbContext dbContext,
        IEggProductionSystemRepository eggProductionSystemRepository,
        ILocationRepository locationRepository,
        IProductRepository productRepository,
        IProductTypeRepository productTypeRepository,
        IStockTrackingTypeRepository stockTrackingTypeRepository)
    {
        _dbContext = dbContext;
        _eggProductionSystemRepository = eggProductionSystemRepository;
        _locationRepository = locationRepository;
        _productRepository = productRepository;
        _productTypeRepository = productTypeRepository;
        _stockTrackingTypeRepository = stockTrackingTypeRepository;
    }

    public async Task<List<RawStockLevel>> GetRawStockLevelsAsync(InventoryFilter? filter = null)
    {

        // A null filter becomes an empty InventoryFilter, so the rest of the method can read
        // filter properties without null checks.
        filter ??= new InventoryFilter();

        // Grouping and summing run in the database. Each group is one combination of product,
        // packaging, handling unit, lot, production batch, location, unit and status. UOMFactor is
        // copied from the group's first movement. Groups whose movements cancel out to zero are
        // dropped before anything is materialized.
        var estoqueAgrupado = BuildMovementQuery(_dbContext, filter)
            .GroupBy(m => new
            {
                m.ProductId,
                m.ProductPackagingId,
                m.HandlingUnitId,
                m.LotId,
                m.ProductionBatchId,
                m.LocationId,
                m.UOMId,
                m.Status
            })
            .Select(g => new
            {
                g.Key.ProductId,
                g.Key.ProductPackagingId,
                g.Key.HandlingUnitId,
                g.Key.LotId,
                g.Key.ProductionBatchId,
                g.Key.LocationId,
                g.Key.UOMId,
                g.Key.Status,
                UOMFactor = g.First().UOMFactor,
                Quantity = g.Sum(x => x.Quantity)
            })
            .Where(x => x.Quantity != 0)
            .Select(g => new RawStockLevel
            {
                ProductId = g.ProductId,
                ProductPackagingId = g.ProductPackagingId,
                HandlingUnitId = g.HandlingUnitId,
                LotId = g.LotId,
                ProductionBatchId = g.ProductionBatchId,
                LocationId = g.LocationId,
                UOMId = g.UOMId,
                Status = g.Status,
                UOMFactor = g.UOMFactor,
                Quantity = g.Quantity,
                BaseQuantity = 0m
            });


        // Navigation paths loaded after materialization. The base-quantity loop needs UOM and
        // Product.UOM, and the final sort reads Location, Product, ProductPackaging, Lot and
        // HandlingUnit names.
        var includes = new[]
        {
            nameof(RawStockLevel.HandlingUnit),
            nameof(RawStockLevel.Location),
            nameof(RawStockLevel.Lot),
            $"{nameof(RawStockLevel.Lot)}.{nameof(Lot.LotType)}",
            $"{nameof(RawStockLevel.Lot)}.{nameof(Lot.Series)}",
            $"{nameof(RawStockLevel.Lot)}.{nameof(Lot.Product)}",
            $"{nameof(RawStockLevel.Lot)}.{nameof(Lot.EggProductionSystem)}",
            $"{nameof(RawStockLevel.Product)}.{nameof(Product.UOM)}",
            $"{nameof(RawStockLevel.Product)}.{nameof(Product.ProductType)}",
            $"{nameof(RawStockLevel.Product)}.{nameof(Product.StockTrackingType)}",
            nameof(RawStockLevel.ProductionBatch),
            nameof(RawStockLevel.ProductPackaging),
            nameof(RawStockLevel.UOM),
        };

        // The query must be materialized before the graph loader runs, because the loader fills
        // navigations on these in-memory objects.
        var estoqueNormalizado = await estoqueAgrupado.ToListAsync();
        await EfNoTrackingGraphLoader.LoadAsync(_dbContext, estoqueNormalizado, includes, CancellationToken.None);

        foreach (var sl in estoqueNormalizado)
        {
            // BaseQuantity uses the factor of the loaded UOM entity, not the UOMFactor copied from
            // the movements. A missing UOM stops the whole call instead of producing a wrong
            // quantity.
            var uomFactor = sl.UOM?.Factor
                ?? throw new InvalidOperationException("RawStockLevel.UOM was not loaded.");

            var productBaseUomFactor = sl.Product?.UOM?.Factor
                ?? throw new InvalidOperationException("Product.UOM was not loaded.");


            sl.BaseUOM = sl.Product.UOM;
            // Example: 3 in a unit with factor 12, for a product whose base unit has factor 1,
            // gives BaseQuantity 3 × 12 / 1 = 36.
            sl.BaseQuantity = sl.Quantity * uomFactor / productBaseUomFactor;

        }

        // The handling-unit filter is applied in memory after loading. True keeps only rows with a
        // handling unit, false keeps only rows without one, and null keeps both.
        if (filter.HasHandlingUnit.HasValue)
        {
            estoqueNormalizado = estoqueNormalizado
                .Where(sl => filter.HasHandlingUnit.Value
                    ? sl.HandlingUnitId != null
                    : sl.HandlingUnitId == null)
                .ToList();
        }

        // Missing navigations sort as empty strings, so rows without a lot or handling unit come
        // before named ones within the same location and product.
        return estoqueNormalizado
            .OrderBy(sl => sl.Location?.Name ?? string.Empty)
            .ThenBy(sl => sl.Product?.Name ?? string.Empty)
            .ThenBy(sl => sl.ProductPackaging?.Name ?? string.Empty)
            .ThenBy(sl => sl.Lot?.Code ?? string.Empty)
            .ThenBy(sl => sl.HandlingUnit?.HandlingUnitIdentifier ?? string.Empty)
            .ToList();
    }

    /// <summary>
    /// Regroups the raw levels without status and production batch, so rows in different statuses
    /// merge into one level. Available and BaseAvailable add only rows whose status is Available.
    /// Example: 10 Available plus 4 NonAvailable in a unit with factor 6, for a base factor of 1,
    /// gives Quantity 14, Available 10, BaseQuantity 84 and BaseAvailable 60. Product.UOM is
    /// dereferenced directly because GetRawStockLevelsAsync has already thrown if it was not
    /// loaded. The result is a lazy sequence that callers materialize.
    /// </summary>
    private async Task<IEnumerable<StockLevel>> GetStockLevelsCoreAsync(InventoryFilter? filter = null)
    {
        var stockLevels = await GetRawStockLevelsAsync(filter);

        return stockLevels
            .GroupBy(m => new { m.ProductId, PackagingId = m.ProductPackaging?.Id, HandlingUnitId = m.HandlingUnit?.Id, m.LotId, m.LocationId, m.UOMId })
            .Select(g => new StockLevel
            {
                Product = g.First().Product,
                ProductPackaging = g.First().ProductPackaging,
                Location = g.First().Location,
                HandlingUnit = g.First().HandlingUnit,
                Lot = g.First().Lot,
                UOMFactor = g.First().UOMFactor,
                UOM = g.First().UOM,
                Quantity = g.Sum(x => x.Quantity),
                Available = g.Where(x => x.Status == StockStatus.Available).Sum(x => x.Quantity),
                BaseUOM = g.First().BaseUOM,
                BaseQuantity = g.Sum(x => x.Quantity * g.First().UOMFactor / g.First().Product.UOM.Factor),
                BaseAvailable = g.Where(x => x.Status == StockStatus.Available).Sum(x => x.Quantity * g.First().UOMFactor / g.First().Product.UOM.Factor)
            });
    }

    /// <summary>
    /// With includeNegative false, only levels with a positive Quantity are kept, which also drops
    /// merged groups that sum to exactly zero.
    /// </summary>
    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true)
    {
        var result = await GetStockLevelsCoreAsync(filter);

        if (!includeNegative)
            result = result.Where(x => x.Quantity > 0);

        return result.ToList();
    }

    /// <summary>
    /// Merges levels that differ only in unit of measure by adding their base quantities. Example:
    /// 2 in a box with factor 12 plus 5 in the base unit with factor 1 gives Quantity and
    /// BaseQuantity 29 in the base unit.
    /// </summary>
    public async Task<List<StockLevel>> GetNormalizedStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true)
    {
        var stockLevels = await GetStockLevelsCoreAsync(filter);

        // Agrupa por TUDO exceto unidade → normaliza TUDO para base do produto (manga = 1000 unidades)
        var normalized = stockLevels
            .GroupBy(sl => new { ProductId = sl.Product.Id, ProductPackagingId = sl.ProductPackaging?.Id, HandlingUnitId = sl.HandlingUnit?.Id, LotId = sl.Lot?.Id, LocationId = sl.Location.Id, BaseUOMId = sl.BaseUOM.Id })
            .Select(g =>
            {
                // Product, location and the other descriptive fields come from the first level in
                // the group. They are equal across the group except for the unit, which is
                // replaced by the base unit.
                var first = g.First();
                var totalBaseQty = g.Sum(x => x.BaseQuantity);
                var totalBaseAvailable = g.Sum(x => x.BaseAvailable);

                return new StockLevel
                {
                    Product = first.Product,
                    ProductPackaging = first.ProductPackaging,
                    Location = first.Location,
                    HandlingUnit = first.HandlingUnit,
                    Lot = first.Lot,
                    BaseUOM = first.BaseUOM,
                    UOM = first.BaseUOM,          // ← mesmo UOM base → DisplayUom = "uni"
                    UOMFactor = first.Product.UOM.Factor, // ← manga tem factor = 1000
                    BaseQuantity = totalBaseQty,
                    BaseAvailable = totalBaseAvailable,
                    Quantity = totalBaseQty,
                    Available = totalBaseAvailable
                };
            });

        // Positive-only filtering runs after normalization, so a negative amount in one unit can
        // cancel a positive amount in another before the check.
        if (!includeNegative)
            normalized = normalized.Where(x => x.Quantity > 0);

        return normalized.ToList();
    }

    /// <summary>
    /// Finds handling units that still have non-zero stock at one location, optionally only for one
    /// product type. The handling unit entities are then loaded with any caller-supplied Include
    /// paths.
    /// </summary>
    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(
        Guid locationId,
        Guid? productTypeId = null,
        string[]? includes = null)
    {
        var filter = new InventoryFilter
        {
            LocationIds = [locationId],
            ProductTypeIds = productTypeId.HasValue ? [productTypeId.Value] : null
        };

        var estoque = await GetStockLevelsAsync(filter);

        // Levels without a handling unit add a null entry, which matches no entity Id in the query
        // that follows.
        var handlingUnitIds = estoque
            .Select(sl => sl.HandlingUnit?.Id)
            .Distinct()
            .ToList();

        // Each path in includes is passed to Include by name, so it must be a valid navigation
        // path on HandlingUnit.
        var query = _dbContext.HandlingUnits
            .AsNoTracking()
            .Where(entity => handlingUnitIds.Contains(entity.Id));

        if (includes != null)
            foreach (var include in includes)
                query = query.Include(include);

        query = query.OrderBy(entity => entity.HandlingUnitIdentifier);

        return await query.ToListAsync();
    }

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
    {
        var sw = Stopwatch.StartNew();
        filter ??= new InventoryFilter();

        // Sorting happens in the database before projection, so the running totals below build up
        // in this chronological and rule-based order.
        var query = BuildMovementQuery(_dbContext, filter)
            .OrderBy(m => m.Date) // 1. Cronologia Primária (Data já deve vir no filtro inicial)
            .ThenBy(m => // 2. REGRA: Entrada Externa < OE < TE
                (m.LocationId != Location.InTransitId && m.Direction == StockMovementDirection.Input) ? 0 : // Entrada Externa
                (m.LocationId == Location.InTransitId && m.Direction == StockMovementDirection.Output) ? 1 : // OUT do OE/TE
                (m.LocationId == Location.InTransitId && m.Direction == StockMovementDirection.Input) ? 2 : // IN do OE/TE
                3 // Saída Final (Venda/Lote)
            )
            .Select(movement => new StockMovement
            {
                MovementId = movement.MovementId,
                DocumentId = movement.DocumentId,
                ProductId = movement.ProductId,
                ProductPackagingId = movement.ProductPackagingId,
                LocationId = movement.LocationId,
                CounterpartLocationId = movement.CounterpartLocationId,
                HandlingUnitId = movement.HandlingUnitId,
                LotId = movement.LotId,
                OutputLotId = movement.OutputLotId,
                ProductionBatchId = movement.ProductionBatchId,
                UOMId = movement.UOMId,
                UOMFactor = movement.UOMFactor,
                Date = movement.Date,
                Quantity = movement.Quantity,
                Status = movement.Status,
                Direction = movement.Direction
            });


        // Document with Customer and Supplier, Product.UOM and the other navigations are filled in
        // after materialization by the graph loader, the same way as for stock levels.
        var includes = new[]
        {
            nameof(StockMovement.Document),
            $"{nameof(StockMovement.Document)}.{nameof(Document.Customer)}",
            $"{nameof(StockMovement.Document)}.{nameof(Document.Supplier)}",
            $"{nameof(StockMovement.Product)}.UOM",
            nameof(StockMovement.ProductPackaging),
            nameof(StockMovement.Location),
            nameof(StockMovement.CounterpartLocation),
            nameof(StockMovement.UOM),
            nameof(StockMovement.HandlingUnit),
            nameof(StockMovement.Lot),
            $"{nameof(StockMovement.Lot)}.{nameof(Lot.PackingCenterLocation)}",
            $"{nameof(StockMovement.Lot)}.{nameof(Lot.EggProductionSystem)}",
            nameof(StockMovement.OutputLot),
            nameof(StockMovement.ProductionBatch),
        };

        Console.WriteLine($"InventoryRepository.GetStockHistoryAsync took {sw.ElapsedMilliseconds} ms");

        var stockHistoryList = await query.ToListAsync();
        await EfNoTrackingGraphLoader.LoadAsync(_dbContext, stockHistoryList, includes, CancellationToken.None);

        // available and total are running balances across every loaded row, so each movement
        // carries the cumulative position reached after it.
        decimal available = 0;
        decimal total = 0;

        foreach (var item in stockHistoryList)
        {
            // Converts to the product's unit and then multiplies by the packaging quantity when
            // there is one. Example: 2 at UOMFactor 6, product factor 1 and packaging quantity 10
            // gives 2 × 6 / 1 × 10 = 120.
            var qtyInProductUnit = item.Quantity
                * item.UOMFactor
                / item.ProductUOM.Factor
                * (item.ProductPackaging != null ? item.ProductPackaging.Quantity : 1m);

            total += qtyInProductUnit;

            // Any status other than NonAvailable counts toward available, while total includes
            // every movement.
            if (item.Status != StockStatus.NonAvailable)
                available += qtyInProductUnit;

            // The movement's unit and quantity are overwritten in place with the converted values,
            // so callers see product units rather than the unit that was recorded.
            item.UOM = item.ProductUOM;
            item.Quantity = qtyInProductUnit;
            item.Available = available;
            item.Total = total;
        }

        // ── BSEARCH ─────────────────────────────────────────────
        if (filter.StartDate.HasValue)
        {
            // Trimming happens after the running totals are computed, so rows kept from the start
            // date onward still carry balances that include earlier loaded movements.
            int startIndex = FindStartIndex(stockHistoryList, filter.StartDate.Value);
            stockHistoryList = stockHistoryList.GetRange(startIndex, stockHistoryList.Count - startIndex);
        }
        // ────────────────────────────────────────────────────────
        return stockHistoryList;
    }

    /// <summary>
    /// Lower-bound binary search on the day part of Date. It returns the first index whose day is
    /// on or after startDate, or list.Count when none is. This relies on the list being sorted by
    /// Date. Example: days 1, 1, 3, 5 with a start of day 3: mid 1 is earlier, so left becomes 2;
    /// mid 2 is not earlier, so right becomes 1; the loop ends and returns 2.
    /// </summary>
    private int FindStartIndex(List<StockMovement> list, DateTime startDate)
    {
        int left = 0;
        int right = list.Count - 1;

        while (left <= right)
        {
            int mid = (left + right) / 2;

            if (list[mid].Date.Date < startDate.Date)
                left = mid + 1;
            else
                right = mid - 1;
        }

        // For an empty list, or a start date after every row, left equals Count and
        // GetRange(Count, 0) returns an empty list.
        return left;
    }

    /// <summary>
    /// Computes five figures for one product, each expressed in the product's base unit through
    /// Quantity × UOMFactor / Product.UOM.Factor. On hand is allocations into physical
    /// stock-holding destinations under statuses mapped as MovesStockIn, minus allocations out of
    /// such origins under statuses mapped as MovesStockOut. Incoming and outgoing come from
    /// document lines whose current status is mapped as MovesIncoming or MovesOutgoing.
    /// Soft-deleted lines and documents are excluded throughout.
    /// </summary>
    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
    {
        // On hand = entrada pendente (stock disponível a ser libertado) - saída pendente
        var onHand =
            await _dbContext.DocumentLineAllocations
                .AsNoTracking()
                .Where(dla => dla.DocumentLine.IsDeleted == false && dla.Document.IsDeleted == false)
                .Where(dla => dla.ProductId == productId)  // ← FILTRO ANTES DO JOIN!
                .Where(dla => dla.Document != null && dla.Document.DocumentStatus != null)
                .Where(dla => dla.DestinationLocation != null && dla.DestinationLocation.IsVirtual == false && dla.DestinationLocation.Type != null && dla.DestinationLocation.Type.HasStock)
                .Where(dla => dla.Document.DocumentType.DocumentTypeDocumentStatusMappings
                    .Any(mapping =>
                        mapping.DocumentStatusId == dla.Document.DocumentStatus.Id
                        && mapping.MovesStockIn))
                .SumAsync(dla => (dla.Quantity * dla.UOMFactor) / dla.Product.UOM.Factor)

            -
            await _dbContext.DocumentLineAllocations
                .AsNoTracking()
                .Where(dla => dla.DocumentLine.IsDeleted == false && dla.Document.IsDeleted == false)
                .Where(dla => dla.ProductId == productId)
                .Where(dla => dla.Document != null && dla.Document.DocumentStatus != null)
                .Where(dla => dla.OriginLocation != null && dla.OriginLocation.IsVirtual == false && dla.OriginLocation.Type != null && dla.OriginLocation.Type.HasStock)
                .Where(dla => dla.Document.DocumentType.DocumentTypeDocumentStatusMappings
                    .Any(mapping =>
                        mapping.DocumentStatusId == dla.Document.DocumentStatus.Id
                        && mapping.MovesStockOut))
                .SumAsync(dla => (dla.Quantity * dla.UOMFactor) / dla.Product.UOM.Factor);

        // Outgoing = saída pendente (linhas de documentos em curso.)
        var outgoing = await _dbContext.DocumentLines
            .AsNoTracking()
            .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
            .Where(dl => dl.ProductId == productId)
            .Where(dl => dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentType != null)
            .Where(dl => dl.Document.DocumentType.DocumentTypeDocumentStatusMappings
                .Any(mapping =>
                    mapping.DocumentStatusId == dl.Document.DocumentStatus.Id
                    && mapping.MovesOutgoing))

            .SumAsync(dl => (dl.Quantity * dl.UOMFactor) / dl.Product.UOM.Factor);

        // Incoming = entrada pendente (linhas de documentos em curso.)
        var incoming = await _dbContext.DocumentLines
            .AsNoTracking()
            .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
            .Where(dl => dl.ProductId == productId)
            .Where(dl => dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentType != null)
            .Where(dl => dl.Document.DocumentType.DocumentTypeDocumentStatusMappings
                .Any(mapping =>
                    mapping.DocumentStatusId == dl.Document.DocumentStatus.Id
                    && mapping.MovesIncoming))
            .SumAsync(dl => (dl.Quantity * dl.UOMFactor) / dl.Product.UOM.Factor);

        // InTransit = deslocação pendente (linhas que entraram em OE/TE e ainda não saíram)
        var inTransit = await _dbContext.DocumentLines
                .AsNoTracking()
                .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
                .Where(dl => dl.ProductId == productId)
                .Where(dl => dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentStatus.Code == "in_transit" && dl.Document.DocumentType != null)
                .Where(dl => dl.Document.DocumentType.DocumentTypeDocumentStatusMappings
                    .Any(mapping =>
                        mapping.DocumentStatusId == dl.Document.DocumentStatus.Id
                        && mapping.MovesStockOut))
                .SumAsync(dl => (dl.Quantity * dl.UOMFactor) / dl.Product.UOM.Factor);

        // InTransit counts only lines on documents whose status code is in_transit and whose
        // status mapping also moves stock out.
        return new StockBalance { OnHand = onHand, Incoming = incoming, InTransit = inTransit, Outgoing = outgoing };
    }

    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(List<Guid> productIds, InventoryFilter? filter = null)
    {
        filter ??= new InventoryFilter();

        // Only the requested products are returned, further narrowed by the filter; as in the next
        // method, a requested product with no stock has no row.
        var estoques = await CurrentStockByProductAndPackagingQuery(_dbContext, filter).Where(x => productIds.Contains(x.ProductId)).ToListAsync();

        // TotalStock from the helper query becomes Quantity, with one entry for each product and
        // packaging row returned.
        return estoques.Select(x => new ProductQuantity
        {
            ProductId = x.ProductId,
            ProductPackagingId = x.ProductPackagingId,
            Quantity = x.TotalStock
        }).ToList();
    }

    /// <summary>
    /// Returns total stock keyed by product for the requested ids, narrowed further by the filter.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(List<Guid> productIds, InventoryFilter? filter = null)
    {
        filter ??= new InventoryFilter();

        var estoques = await CurrentStockByProductQuery(_dbContext, filter).Where(x => productIds.Contains(x.ProductId)).ToListAsync();

        // ToDictionary throws if the query returns the same product twice. A requested product
        // with no row is absent from the dictionary rather than mapped to zero.
        return estoques.ToDictionary(x => x.ProductId, x => x.TotalStock);
    }
}
