/*
 * Document query filter with lists of included and excluded status ids, plus a type, a date, a
 * customer and a supplier, each nullable.
 */
namespace Shared.Common.Filters;

public class DocumentFilter
{
    public List<Guid>? DocumentStatusIds { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public List<Guid>? ExcludedDocumentStatusIds { get; set; }
    public DateTime? Date { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? SupplierId { get; set; }
}
