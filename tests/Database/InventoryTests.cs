/*
 * A class fixture builds the summary's scenario once in a migrated SQLite file that every test in
 * the class shares. Each call to Ask opens a fresh context and repository, so no tracked entity
 * carries over between reads. The tests compare the repository's answers with totals traced by
 * hand from the six documents.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Repositories;

namespace Tests.Database;

/// <summary>
/// Stock of "Ovo" (unit uni; dz = 12 uni), lot L1: received 10 dz on pallet P1 and 5 uni on P2 two days ago, with 7 uni
/// of "Ovo M"; shipped 24 uni from P1 and all of P2 yesterday; today 12 uni left for "Loja" (in transit) and 6 uni
/// arrived there. Open documents: a reception of 2 dz and an expedition of 5 uni, neither moving stock.
/// </summary>
public class InventoryTests(InventoryTests.Scenario scenario) : IClassFixture<InventoryTests.Scenario>
{
    public sealed class Scenario : IDisposable
    {
        public MigratedSqlite Db { get; } = new();
        /// <summary>
        /// Ids the tests filter by; everything else is reached through names.
        /// </summary>
        public readonly Guid Egg = Guid.NewGuid(), EggM = Guid.NewGuid(), Warehouse = Guid.NewGuid(), Store = Guid.NewGuid(), P1 = Guid.NewGuid();

        public Scenario()
        {
            using var context = Db.NewContext();
            var (uni, dz) = (new UOM { Id = Guid.NewGuid(), Name = "uni", Factor = 1 }, new UOM { Id = Guid.NewGuid(), Name = "dz", Factor = 12 });
            // The tracking type, document types and statuses are read from the migrated database,
            // so the migrations must seed the codes used here, or Single and the dictionary
            // lookups throw.
            var lotTracking = context.StockTrackingTypes.Single(t => t.Code == "lot");
            var egg = new Product { Id = Egg, Name = "Ovo", UOM = uni, StockTrackingType = lotTracking };
            var eggM = new Product { Id = EggM, Name = "Ovo M", UOM = uni, StockTrackingType = lotTracking };
            var stocked = new LocationType { Id = Guid.NewGuid(), HasStock = true };
            var warehouse = new Location { Id = Warehouse, Name = "Armazém", Type = stocked };
            var store = new Location { Id = Store, Name = "Loja", Type = stocked };
            var lot = new Lot { Id = Guid.NewGuid(), Code = "L1", Product = egg };
            var (p1, p2) = (new HandlingUnit { Id = P1, HandlingUnitIdentifier = "P1" }, new HandlingUnit { Id = Guid.NewGuid(), HandlingUnitIdentifier = "P2" });
            var types = context.DocumentTypes.ToDictionary(t => t.Code);
            var statuses = context.DocumentStatuses.ToDictionary(s => s.Code);

            // One line per allocation; the handling unit is the origin's when stock leaves a location, else the destination's.
            void Doc(string type, string status, int daysAgo, Location? from, Location? to, params (Product Product, decimal Qty, UOM Uom, HandlingUnit? Hu)[] allocations)
            {
                // A unique barcode per document is built from the type code and a new Guid.
                var document = new Document { Id = Guid.NewGuid(), Barcode = $"{type}{Guid.NewGuid():N}", Date = DateTime.Today.AddDays(-daysAgo),
                    DocumentType = types[type], DocumentStatus = statuses[status], OriginLocation = from, DestinationLocation = to, DocumentLines = [] };
                foreach (var (product, qty, uom, hu) in allocations)
                {
                    var line = new DocumentLine { Id = Guid.NewGuid(), Document = document, Product = product, Quantity = qty, UOM = uom, UOMFactor = uom.Factor };
                    line.DocumentLineAllocations.Add(new DocumentLineAllocation { Id = Guid.NewGuid(), Document = document, DocumentLine = line, Product = product,
                        Quantity = qty, UOM = uom, UOMFactor = uom.Factor, Lot = product == egg ? lot : null, OriginLocation = from, DestinationLocation = to,
                        OriginHandlingUnit = from != null ? hu : null, DestinationHandlingUnit = from == null ? hu : null });
                    document.DocumentLines.Add(line);
                }
                context.Add(document);
            }

            // Warehouse P1 gets 10 dz (120 uni), P2 5 uni, and Ovo M 7 uni without a lot.
            Doc("RM", "confirmed", 2, null, warehouse, (egg, 10, dz, p1), (egg, 5, uni, p2), (eggM, 7, uni, null));
            // Leaves P1 at 120 - 24 = 96 uni and empties P2.
            Doc("EX", "confirmed", 1, warehouse, null, (egg, 24, uni, p1), (egg, 5, uni, p2));
            // Takes 12 uni from P1 into transit; the destination has no handling unit because from
            // is set.
            Doc("GT", "in_transit", 0, warehouse, store, (egg, 12, uni, p1));
            // Takes 6 more uni from P1 into the store, leaving 96 - 12 - 6 = 78 uni in the
            // warehouse.
            Doc("GT", "confirmed", 0, warehouse, store, (egg, 6, uni, p1));
            Doc("RM", "open", 0, null, warehouse, (egg, 2, dz, null));
            Doc("EX", "open", 0, warehouse, null, (egg, 5, uni, p1));
            // One SaveChanges writes the whole graph, reached from each document through its lines
            // and allocations.
            context.SaveChanges();
        }

        public void Dispose() => Db.Dispose();
    }

    /// <summary>
    /// The five memberless repositories only fill the DBInventoryRepository constructor.
    /// </summary>
    private async Task<T> Ask<T>(Func<DBInventoryRepository, Task<T>> call)
    {
        using var context = scenario.Db.NewContext();
        return await call(new DBInventoryRepository(context, new DBEggProductionSystemRepository(), new DBLocationRepository(),
            new DBProductRepository(), new DBProductTypeRepository(), new DBStockTrackingTypeRepository()));
    }

    [Fact]
    public async Task Stock_levels_give_quantity_against_available_per_unit_with_the_base_quantity()
    {
        var levels = await Ask(r => r.GetStockLevelsAsync(new InventoryFilter { IncludeTransit = true }));

        // P1 nets +10 dz and -24 - 12 - 6 = -42 uni, while P2's 5 - 5 = 0 gives no row. The 12 in
        // transit is not available, and the rows at Loja and in transit have no handling unit.
        Assert.Equal(
            [("Armazém", "Ovo", "P1", "dz", 10m, 10m, 120m), ("Armazém", "Ovo", "P1", "uni", -42m, -42m, -42m), ("Armazém", "Ovo M", null, "uni", 7m, 7m, 7m),
             ("Em trânsito", "Ovo", null, "uni", 12m, 0m, 12m), ("Loja", "Ovo", null, "uni", 6m, 6m, 6m)],
            levels.Select(l => (l.Location!.Name, l.Product!.Name, l.HandlingUnit?.HandlingUnitIdentifier, l.UOM!.Name, l.Quantity, l.Available, l.BaseQuantity))
                .OrderBy(l => l.Item1, StringComparer.Ordinal).ThenBy(l => l.Item2, StringComparer.Ordinal).ThenBy(l => l.Item4, StringComparer.Ordinal));
        Assert.All(levels.Where(l => l.Product!.Name == "Ovo"), l => Assert.Equal("L1", l.Lot!.Code));
    }

    [Fact]
    public async Task Normalised_levels_merge_the_units_into_the_products_unit()
    {
        // With no filter the transit row is absent, and Armazém Ovo merges 120 - 42 = 78.
        var levels = await Ask(r => r.GetNormalizedStockLevelsAsync());

        Assert.Equal([("Armazém", "Ovo", "uni", 78m, 78m), ("Armazém", "Ovo M", "uni", 7m, 7m), ("Loja", "Ovo", "uni", 6m, 6m)],
            levels.Select(l => (l.Location!.Name, l.Product!.Name, l.UOM!.Name, l.Quantity, l.Available)).OrderBy(l => l.Item1 + l.Item2, StringComparer.Ordinal));
    }

    [Fact]
    public async Task Filters_keep_the_product_location_and_handling_unit_asked_for()
    {
        var inStore = await Ask(r => r.GetStockLevelsAsync(new InventoryFilter { ProductId = scenario.Egg, LocationIds = [scenario.Store] }));
        var onP1 = await Ask(r => r.GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = scenario.P1 }));
        var eggM = await Ask(r => r.GetStockLevelsAsync(new InventoryFilter { ProductId = scenario.EggM }));

        Assert.Equal(6m, Assert.Single(inStore).Quantity);
        // P1 holds 10 dz (120) and -42 uni, together 78, and only in the warehouse, because the
        // store's input has no handling unit.
        Assert.Equal(78m, onP1.Sum(l => l.BaseQuantity));
        Assert.All(onP1, l => Assert.Equal("Armazém", l.Location!.Name));
        Assert.Equal(7m, Assert.Single(eggM).Quantity);
    }

    [Fact]
    public async Task Handling_units_in_a_location_are_those_still_holding_stock()
    {
        // P2 is back to zero, and the store's stock has no handling unit.
        Assert.Equal(["P1"], (await Ask(r => r.GetHandlingUnitsInLocationAsync(scenario.Warehouse))).Select(h => h.HandlingUnitIdentifier));
        Assert.Empty(await Ask(r => r.GetHandlingUnitsInLocationAsync(scenario.Store)));
    }

    [Fact]
    public async Task History_keeps_running_totals_in_the_products_unit_across_the_start_date()
    {
        var all = await Ask(r => r.GetStockHistoryAsync(new InventoryFilter { ProductId = scenario.Egg, IncludeTransit = true }));
        var today = await Ask(r => r.GetStockHistoryAsync(new InventoryFilter { ProductId = scenario.Egg, IncludeTransit = true, StartDate = DateTime.Today }));

        // Two reception rows, two expedition rows, and two rows for each transfer (output plus
        // input) make 8; the 10 dz shows as 120 uni.
        Assert.Equal(8, all.Count);
        Assert.Contains(all, m => m.Quantity == 120m && m.UOM!.Name == "uni");
        // Arrivals first, then the stock put in transit (not available), then what left the warehouse.
        Assert.Equal([("Loja", 6m, 102m, 102m), ("Em trânsito", 12m, 114m, 102m)], today.Take(2).Select(m => (m.Location!.Name, m.Quantity, m.Total, m.Available)));
        // The history starts from the 96 held before today: +6 gives 102 and +12 in transit gives
        // 114, of which 102 is available; then -12 and -6 end at 96 total and 84 available.
        Assert.Equal((4, 96m, 84m), (today.Count, today[^1].Total, today[^1].Available));
    }

    [Fact]
    public async Task Stock_balance_and_current_stock_count_in_the_products_unit()
    {
        var balance = await Ask(r => r.GetStockBalanceAsync(scenario.Egg));
        // Each answers for the requested products alone.
        var perProduct = await Ask(r => r.GetCurrentStockForProductsAsync([scenario.EggM]));
        var perPackaging = await Ask(r => r.GetCurrentStockForProductsAndPackagingsAsync([scenario.Egg]));

        // On hand is 78 + 6 = 84 without transit; incoming is the open 2 dz = 24, outgoing the
        // open 5 uni.
        Assert.Equal((84m, 24m, 5m, 12m), (balance.OnHand, balance.Incoming, balance.Outgoing, balance.InTransit));
        Assert.Equal(new Dictionary<Guid, decimal> { [scenario.EggM] = 7m }, perProduct);
        Assert.Equal([(scenario.Egg, (Guid?)null, 84m)], perPackaging.Select(q => (q.ProductId, q.ProductPackagingId, q.Quantity)));
    }
}
