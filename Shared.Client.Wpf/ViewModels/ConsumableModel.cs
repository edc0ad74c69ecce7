/*
 * Describes one product assigned to a zone of an equipment item, with optional stock, and derives
 * the remaining amount and a fill percentage. Stock is rescaled into the product's own unit before
 * being compared against Quantity.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Example: stock quantity 3 with UOM factor 10, product factor 5, gives Stock 6; with Quantity 4,
/// LevelPercent is 150.
/// </summary>
public class ConsumableModel
{
    /// <summary>緩衝槽</summary>
    public required EggGraderEquipment EggGraderEquipment { get; set; }

    /// <summary>商品</summary>
    public required Product Product { get; set; }

    /// <summary>ゾーン番号(どのノズルで使用するか?)</summary>
    public required int Zone { get; set; }

    /// <summary>ゾーンの位置情報</summary>
    public required Location Location { get; set; }

    /// <summary>在庫</summary>
    public required StockLevel? StockLevel { get; set; }

    /// <summary>
    /// With no stock, Stock and LevelPercent are both 0. LevelPercent is also 0 when Quantity is
    /// zero or negative.
    /// </summary>
    public bool IsLoaded => StockLevel is not null;

    /// <summary>希釈倍率</summary>
    public required decimal Quantity { get; set; }

    /// <summary>
    /// 在庫の商品UOM係数と商品本来のUOM係数の比率
    /// </summary>
    private decimal NormalizedFactor =>
        StockLevel is not null
            ? StockLevel.UOMFactor / Product.UOM.Factor
            : 1m;

    /// <summary>残量</summary>
    public decimal Stock =>
        StockLevel is null
            ? 0
            : StockLevel.Quantity * NormalizedFactor;

    /// <summary>
    /// 希釈倍率に対して残量がどれぐらいあるか? ※想定の数量を使い切るまで残っているか?
    /// </summary>
    public decimal LevelPercent => Quantity > 0
        ? (Stock / Quantity) * 100m
        : 0;
}
