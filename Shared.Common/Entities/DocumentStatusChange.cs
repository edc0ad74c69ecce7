/*
 * Records a document, a status and the date of that change.
 */
namespace Shared.Common.Entities;

public class DocumentStatusChange
{
    public Guid? Id { get; set; }
    public Document? Document { get; set; }
    public DocumentStatus? DocumentStatus { get; set; }
    public DateTime Date { get; set; }
}
