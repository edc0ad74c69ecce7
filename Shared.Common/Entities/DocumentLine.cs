/*
 * One line of a document: product, unit and factor, packaging, ordered and actual quantities, its
 * allocations and a back reference to its Document, plus optional ids and a number pointing at an
 * origin document line. Allocations start as an empty list.
 */
namespace Shared.Common.Entities;

public class DocumentLine
{
    public Guid? Id { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public decimal Quantity { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public decimal OrderedQuantity { get; set; }
    public List<DocumentLineAllocation> DocumentLineAllocations { get; set; } = new();
    public int LineNumber { get; set; }
    public Guid? OriginDocumentId { get; set; }
    public int? OriginDocumentLineNumber { get; set; }
    public Guid? OriginDocumentLineId { get; set; }
    public bool IsDeleted { get; set; }
    public Document? Document { get; set; }
    public Guid? ProductId { get; set; }
    public decimal UOMFactor { get; set; }
}
