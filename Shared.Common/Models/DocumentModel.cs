/*
 * Wraps one Document entity for a bound view: getters read the entity, and every setter goes
 * through Set, which writes the entity first and then raises PropertyChanged under the calling
 * property's name. The customer and delivery address are kept as model wrappers beside the entity.
 * They are built once in the constructor and replaced together with the entity's navigation values
 * when set. GetEntity hands back the same instance, so edits made through the model are already on
 * it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>The header of a document being edited: each set writes the wrapped entity and raises PropertyChanged.</summary>
public class DocumentModel : INotifyPropertyChanged
{
    private readonly Document _document;
    private CustomerModel? _customer;
    private CustomerAddressModel? _deliveryCustomerAddress;

    public DocumentModel() : this(new Document()) { }

    public DocumentModel(Document document)
    {
        _document = document;
        // Without a customer on the entity both wrappers stay null, and the delivery address also
        // stays null when none of the customer's addresses has the document's
        // DeliveryCustomerAddressId.
        if (document.Customer != null)
        {
            _customer = new CustomerModel(document.Customer);
            _deliveryCustomerAddress = _customer.CustomerAddresses.FirstOrDefault(a => a.Id == document.DeliveryCustomerAddressId);
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// The ! only quiets the nullable warning, so a null DocumentType on the entity still comes
    /// back as null.
    /// </summary>
    public DocumentType DocumentType => _document.DocumentType!;

    public Supplier? Supplier { get => _document.Supplier; set => Set(() => _document.Supplier = value); }
    public Location? OriginLocation { get => _document.OriginLocation; set => Set(() => _document.OriginLocation = value); }
    public Location? DestinationLocation { get => _document.DestinationLocation; set => Set(() => _document.DestinationLocation = value); }
    public Carrier? Carrier { get => _document.Carrier; set => Set(() => _document.Carrier = value); }
    public Driver? Driver { get => _document.Driver; set => Set(() => _document.Driver = value); }
    public Vehicle? Vehicle { get => _document.Vehicle; set => Set(() => _document.Vehicle = value); }
    public string? LicensePlate { get => _document.LicensePlate; set => Set(() => _document.LicensePlate = value); }
    public string? CustomerDocumentReference { get => _document.CustomerDocumentReference; set => Set(() => _document.CustomerDocumentReference = value); }
    public string? SupplierDocumentReference { get => _document.SupplierDocumentReference; set => Set(() => _document.SupplierDocumentReference = value); }

    public CustomerModel? Customer
    {
        get => _customer;
        set => Set(() => { _customer = value; _document.Customer = value?.GetEntity(); });
    }

    public CustomerAddressModel? DeliveryCustomerAddress
    {
        get => _deliveryCustomerAddress;
        set => Set(() =>
        {
            _deliveryCustomerAddress = value;
            _document.DeliveryCustomerAddress = value?.GetEntity();
            // The navigation and the id are written together so they stay in step, and assigning
            // null clears both.
            _document.DeliveryCustomerAddressId = value?.Id;
        });
    }

    public Document GetEntity() => _document;

    private void Set(Action assign, [CallerMemberName] string? propertyName = null)
    {
        assign();
        // The event follows the assignment, so handlers that read the property see the new value;
        // it is raised on every set, even when the value is unchanged.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
