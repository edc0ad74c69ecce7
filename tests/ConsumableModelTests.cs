/*
 * Checks how ConsumableModel turns a loaded StockLevel into Stock in the product's unit, and
 * LevelPercent against Quantity. It covers a second unit, a missing stock level and a zero
 * quantity. Every model comes from one helper whose product unit has factor 1000.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Tests;

public class ConsumableModelTests
{
    /// <summary>
    /// The product unit's factor of 1000 is what every expected Stock below is divided by.
    /// </summary>
    private static ConsumableModel Model(StockLevel? stock, decimal quantity) => new()
    {
        EggGraderEquipment = new EggGraderEquipment(),
        Product = new Product { UOM = new UOM { Factor = 1000m } },
        Zone = 1,
        Location = new Location(),
        StockLevel = stock,
        Quantity = quantity,
    };

    [Fact]
    public void Stock_is_in_the_products_unit_and_level_is_percent_of_quantity()
    {
        // 3 boxes of 1000 product units each, against a product unit of factor 1000 -> 3 units.
        var model = Model(new StockLevel { Quantity = 3m, UOMFactor = 1000m }, quantity: 6m);

        Assert.True(model.IsLoaded);
        Assert.Equal(3m, model.Stock);
        // 3 units of stock against a quantity of 6 gives 50 percent.
        Assert.Equal(50m, model.LevelPercent);
    }

    [Fact]
    public void Stock_in_another_unit_is_converted()
    {
        // 500 at factor 1 is 500 base units, so 500 / 1000 = 0.5 product units, and 0.5 against a
        // quantity of 1 gives 50 percent.
        var model = Model(new StockLevel { Quantity = 500m, UOMFactor = 1m }, quantity: 1m);

        Assert.Equal(0.5m, model.Stock);
        Assert.Equal(50m, model.LevelPercent);
    }

    [Fact]
    public void No_stock_loaded_counts_as_empty()
    {
        var model = Model(null, quantity: 6m);

        Assert.False(model.IsLoaded);
        Assert.Equal(0m, model.Stock);
        Assert.Equal(0m, model.LevelPercent);
    }

    [Fact]
    public void Zero_quantity_gives_zero_level()
    {
        // A quantity of 0 must give a level of 0 rather than fail in the division.
        var model = Model(new StockLevel { Quantity = 3m, UOMFactor = 1000m }, quantity: 0m);

        Assert.Equal(3m, model.Stock);
        Assert.Equal(0m, model.LevelPercent);
    }
}
