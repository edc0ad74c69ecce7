/*
 * Links a line to observable allocation models whose change handler copies adds and removes onto
 * the entity's list. Quantity writes through to the line.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>Wraps a line; its allocation models mirror the line's allocation list.</summary>
public class DocumentLineModel
{
    public DocumentLineModel(DocumentLine documentLine)
    {
        DocumentLine = documentLine;
        // The existing allocations are wrapped before the handler is attached, so this first fill
        // is not copied back to the line and adds no duplicates.
        DocumentLineAllocations = new(documentLine.DocumentLineAllocations.Select(a => new DocumentLineAllocationModel(a)));
        DocumentLineAllocations.CollectionChanged += (_, e) =>
        {
            // Removals run before additions, so a Replace event swaps the old entity for the new
            // one in the line's list.
            foreach (DocumentLineAllocationModel removed in e.OldItems ?? Array.Empty<object>())
                DocumentLine.DocumentLineAllocations.Remove(removed.DocumentLineAllocation);
            foreach (DocumentLineAllocationModel added in e.NewItems ?? Array.Empty<object>())
                DocumentLine.DocumentLineAllocations.Add(added.DocumentLineAllocation);
        };
    }

    public DocumentLine DocumentLine { get; }
    public ObservableCollection<DocumentLineAllocationModel> DocumentLineAllocations { get; }

    public Product? Product => DocumentLine.Product;
    public ProductPackaging? ProductPackaging => DocumentLine.ProductPackaging;
    public UOM? UOM => DocumentLine.UOM;
    public decimal OrderedQuantity => DocumentLine.OrderedQuantity;
    public decimal Quantity { get => DocumentLine.Quantity; set => DocumentLine.Quantity = value; }

    /// <summary>
    /// Overwrites Quantity with the sum of the allocation quantities: allocations of 4 and 6 give
    /// 10, and no allocations give 0. Nothing here calls it when allocations change.
    /// </summary>
    public void RecalculateQuantity() => Quantity = DocumentLineAllocations.Sum(a => a.Quantity);
}
