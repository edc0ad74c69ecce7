/*
 * Document type with a code, a description, an OperationType declared non-null yet unset at
 * creation, and per-status mapping rows.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

public class DocumentType
{
    public Guid? Id { get; set; }
    public string Code { get; set; } = string.Empty;
    public OperationType OperationType { get; set; } = null!;
    public string Description { get; set; } = string.Empty;
    public List<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMappings { get; set; } = new();
}
