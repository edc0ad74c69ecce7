/*
 * Header of a document: type, status, series, customer or supplier, origin and destination
 * locations, transport details and dates, with a line list that starts as null rather than empty.
 * DocumentTypeCode is derived on each read and gives null when DocumentType is unset.
 */
namespace Shared.Common.Entities;

public class Document
{
    public Guid? Id { get; set; }
    public List<DocumentLine>? DocumentLines { get; set; }
    public DateTime? PromisedDeliveryDate { get; set; }
    public Customer? Customer { get; set; }
    public DocumentType? DocumentType { get; set; }
    public Location? OriginLocation { get; set; }
    public Supplier? Supplier { get; set; }
    public string Barcode { get; set; } = string.Empty;
    public DateTime CreatedAt { get; set; }
    public DateTime Date { get; set; }
    public string? DocumentTypeCode => DocumentType?.Code;
    public Series? Series { get; set; }
    public DocumentStatus? DocumentStatus { get; set; }
    public Location? DestinationLocation { get; set; }
    public CustomerAddress? DeliveryCustomerAddress { get; set; }
    /// <summary>
    /// Kept alongside DeliveryCustomerAddress; nothing in this class keeps the two in step.
    /// </summary>
    public Guid? DeliveryCustomerAddressId { get; set; }
    public string? CustomerDocumentReference { get; set; }
    public string? SupplierDocumentReference { get; set; }
    public Carrier? Carrier { get; set; }
    public string? LicensePlate { get; set; }
    public Driver? Driver { get; set; }
    public Vehicle? Vehicle { get; set; }
    public bool IsDeleted { get; set; }
}
