/*
 * Per-status flags for a document type: which stock quantities move in or out, whether the status
 * is final and whether edits are allowed.
 */
namespace Shared.Common.Entities;

public class DocumentTypeDocumentStatusMapping
{
    public Guid? Id { get; set; }
    public Guid? DocumentStatusId { get; set; }
    public bool MovesStockIn { get; set; }
    public bool MovesStockOut { get; set; }
    public bool MovesIncoming { get; set; }
    public bool MovesOutgoing { get; set; }
    public bool IsFinal { get; set; }
    public bool AllowEdit { get; set; }
}
