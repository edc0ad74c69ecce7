/*
 * Exposes one allocation to editing code and derives an origin label joined with " / " plus the
 * unit options its product offers. SelectedUomOption maps between those options and the
 * allocation's UOM.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>Wraps an allocation: every property reads and writes the wrapped entity.</summary>
public class DocumentLineAllocationModel(DocumentLineAllocation documentLineAllocation)
{
    /// <summary>
    /// Editing code reaches the entity through this reference, so edits made through the model are
    /// made on the entity itself.
    /// </summary>
    public DocumentLineAllocation DocumentLineAllocation { get; } = documentLineAllocation;

    public decimal Quantity { get => DocumentLineAllocation.Quantity; set => DocumentLineAllocation.Quantity = value; }
    /// <summary>
    /// Uses the stored ProductId first and falls back to Product.Id, so an allocation that has only
    /// Product set still reports an id.
    /// </summary>
    public Guid? ProductId => DocumentLineAllocation.ProductId ?? DocumentLineAllocation.Product?.Id;
    /// <summary>
    /// UomOptions reads Product.UOM and Product.ProductUoms directly, so Product must be set before
    /// UomOptions, or SelectedUomOption with a UOM set, is read.
    /// </summary>
    public Product Product => DocumentLineAllocation.Product;
    public UOM? UOM { get => DocumentLineAllocation.UOM; set => DocumentLineAllocation.UOM = value; }
    public Lot? Lot { get => DocumentLineAllocation.Lot; set => DocumentLineAllocation.Lot = value; }
    public ProductPackaging? ProductPackaging { get => DocumentLineAllocation.ProductPackaging; set => DocumentLineAllocation.ProductPackaging = value; }
    public Location? OriginLocation { get => DocumentLineAllocation.OriginLocation; set => DocumentLineAllocation.OriginLocation = value; }
    public HandlingUnit? OriginHandlingUnit { get => DocumentLineAllocation.OriginHandlingUnit; set => DocumentLineAllocation.OriginHandlingUnit = value; }
    public HandlingUnit? DestinationHandlingUnit { get => DocumentLineAllocation.DestinationHandlingUnit; set => DocumentLineAllocation.DestinationHandlingUnit = value; }

    /// <summary>Where the stock comes from: origin location, handling unit and lot, as far as they are set.</summary>
    public string OriginName => string.Join(" / ", new[] { OriginLocation?.Name, OriginHandlingUnit?.HandlingUnitIdentifier, Lot?.Code }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>The product's base unit and its other units, each once.</summary>
    public List<UomOption> UomOptions => new[] { Product.UOM }.Concat(Product.ProductUoms.Select(pu => pu.UOM))
        .Where(u => u != null).DistinctBy(u => u.Id).Select(u => new UomOption(u)).ToList();

    public UomOption? SelectedUomOption
    {
        // Matches by Id, not by reference. The result is null when no UOM is set or its Id is not
        // among the options. Each read builds new option objects.
        get => UOM == null ? null : UomOptions.FirstOrDefault(o => o.Uom.Id == UOM.Id);
        // Setting null clears the allocation's UOM.
        set => UOM = value?.Uom;
    }
}
