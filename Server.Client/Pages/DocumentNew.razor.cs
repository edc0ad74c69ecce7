/*
 * A Blazor page that builds a new document of the type named in the route. It lets the user pick
 * locations, a customer or supplier, transport details and an optional origin document, then saves
 * the document and opens the saved document's page. OnInitializedAsync loads reference data,
 * creates DocumentModel and only then subscribes to its PropertyChanged event, whose handler fills
 * dependent fields such as the delivery address and the vehicle. OriginDocument is state shared by
 * the search dialogs, the property handler and Save, which copies that document's lines into the
 * new one. Confirm checks the required fields for the operation type, and Save clones the model's
 * entity, checks the header and persists it.
 */
using CloneExtensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Client.Interfaces;
using Shared.Common.Validators;
using Shared.Util;
using System.ComponentModel;
using Shared.Interfaces;
using Server.Client.Components;
using Server.Client.Dialogs;
using System.Text;
using System.Linq.Expressions;

namespace Server.Client.Pages
{
    [Route("/Documents/{DocTypeCode}/new")]
    public partial class DocumentNew
    {
        /// <summary>
        /// Used only by ValidateHeader at save time; the per-operation required-field check in
        /// ValidateFields is separate and does not use it.
        /// </summary>
        private DocumentValidator _documentValidator = new();

        /// <summary>
        /// Route value compared with DocumentType.Code during initialization; it also builds the
        /// back and confirm navigation URLs.
        /// </summary>
        [Parameter] public string DocTypeCode { get; set; } = string.Empty;
    
        bool isSettingsOpen;
        private bool isLoading = false;

        /// <summary>
        /// Replaced in OnInitializedAsync by a model wrapping a fresh Document with type, series
        /// and status set.
        /// </summary>
        DocumentModel DocumentModel = new();

        private List<ProductType> _productTypes = new();


        /// <summary>
        /// Keys are parent locations and values are their stock-holding children; the key is the
        /// Parent instance of the first child in each group, since grouping is by parent Id.
        /// </summary>
        public Dictionary<Location, List<Location>> OriginLocations { get; set; } = new();
        /// <summary>
        /// Filled at initialization for Incoming documents, emptied on every origin change and
        /// rebuilt there for Internal and External documents.
        /// </summary>
        public Dictionary<Location, List<Location>> DestinationLocations { get; set; } = new();

        public List<Carrier> Carriers { get; set; } = new();
        public List<Driver> Drivers { get; set; } = new();
        /// <summary>
        /// Searched by the Driver branch of the property handler to pick the driver's vehicle.
        /// </summary>
        public List<Vehicle> Vehicles { get; set; } = new();




        SettingsComponent? settingsComponent;

        [CascadingParameter(Name = "ChangeLoaderVisibility")]
        public Action<bool> ChangeLoaderVisibility { get; set; } = null!;

        [CascadingParameter(Name = "OnTerminalSettingsClick")]
        public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }


        [CascadingParameter(Name = "CurrentTerminal")]
        public required TerminalModel CurrentTerminal { get; set; }

        /// <summary>
        /// When DocumentType is still null, string concatenation turns the null description into
        /// nothing, so only the prefix shows.
        /// </summary>
        private string DocumentTitle => "Criar " + DocumentType?.Description;
        /// <summary>
        /// Re-runs ValidateFields every time it is read, so the value follows the current model
        /// without being cached.
        /// </summary>
        private bool CanConfirm => ValidateFields();

        private void GoBack()
        {
            NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}", false);
        }

        DocumentType DocumentType;
        /// <summary>
        /// Set by SearchOriginDocument and cleared by ClearOriginDocument or by a customer change;
        /// while it is non-null, Save copies its lines into the new document.
        /// </summary>
        Document OriginDocument;

        /// <summary>
        /// The status with code "open"; First throws if no status has that code.
        /// </summary>
        DocumentStatus openDocumentStatus;

        protected override async Task OnInitializedAsync()
        {
            // Each guard reports the problem and navigates back before the loader is shown, so the
            // loader is never left on by these early returns.
            if (string.IsNullOrEmpty(DocTypeCode))
            {
                Snackbar.Add("Erro interno: Tipo de documento não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            if (CurrentTerminal == null)
            {
                Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }
            if (CurrentTerminal.Series == null)
            {
                Snackbar.Add("Erro interno: Serie não definida", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            isLoading = true;
            ChangeLoaderVisibility.Invoke(true);

            // Kept to limit the supplier search to suppliers linked to these product types.
            _productTypes = await ProductTypeService.GetAllAsync();

            var docTypes = await DocumentTypeService.GetAllAsync();
            // First throws if no document type has the route's code.
            DocumentType = docTypes.First(dt => dt.Code == DocTypeCode);

            var docStatuses = await DocumentStatusService.GetAllAsync();
            openDocumentStatus = docStatuses.First(ds => ds.Code == "open");

            DocumentModel = new DocumentModel(new Document
            {
                DocumentType = DocumentType,
                Series = CurrentTerminal.Series,
                DocumentStatus = openDocumentStatus,
            });

            // Including "Parent" fills l.Parent, which the grouping below needs for its keys.
            var allowedLocations = await LocationService.GetAllAsync(
                new LocationFilter
                {
                    HasStock = true,
                },
                ["Parent"]
            );


            // Locations with no parent are dropped; for example A1 and A2 under A and B1 under B
            // give {A: [A1, A2], B: [B1]}.
            OriginLocations = allowedLocations
                .Where(l => l.Parent != null)
                .GroupBy(l => l.Parent!.Id)
                .ToDictionary(
                    g => g.First().Parent!,
                    g => g.ToList()
                );


            Carriers = await CarrierService.GetAllAsync();

            Drivers = await DriverService.GetAllAsync();
            Vehicles = await VehicleService.GetAllAsync();


            // Outgoing documents start with an origin: the first location that can store finished
            // products, else the first location of any kind, else null when there are none.
            if (DocumentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                var origins = OriginLocations.SelectMany(l => l.Value);
                DocumentModel.OriginLocation = origins.FirstOrDefault(l => l.CanStoreFinishedProducts) ?? origins.FirstOrDefault();
            }

            // Incoming documents get the same grouped stock-holding list as their destination
            // choices.
            if (DocumentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                var allowedDestinations = await LocationService.GetAllAsync(
                    new LocationFilter
                    {
                        HasStock = true,
                    },
                    ["Parent"]
                );

                DestinationLocations = allowedDestinations
                    .Where(l => l.Parent != null)
                    .GroupBy(l => l.Parent!.Id)
                    .ToDictionary(
                        g => g.First().Parent!,
                        g => g.ToList()
                    );
            }
            // Subscribed after the defaults above are set, so those assignments do not run the
            // handler.
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

            isLoading = false;
            ChangeLoaderVisibility.Invoke(false);
        }


        /// <summary>
        /// Reacts to model edits so dependent fields follow the user's choices; any other property
        /// is ignored.
        /// </summary>
        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only for Outgoing: an origin document is kept only while its customer Id matches
                // the chosen one. For example, an origin for customer 5 followed by a pick of
                // customer 7 clears it, and the address becomes customer 7's first address or
                // null.
                case nameof(DocumentModel.Customer):
                    if (DocumentModel.DocumentType.OperationType == OperationType.Outgoing) {
                        // Two null Ids compare equal, so a null customer with an origin document
                        // lacking a customer keeps that origin.
                        if (OriginDocument?.Customer?.Id != DocumentModel.Customer?.Id)
                        {
                            OriginDocument = null;
                        }
                        if (OriginDocument != null)
                        {
                            // Uses the origin document's delivery address when the customer has
                            // it; otherwise the address becomes null.
                            DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault(a => a.Id == OriginDocument.DeliveryCustomerAddressId);
                        }
                        else
                        {
                            DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault();
                        }
                    }
                    break;
                case nameof(DocumentModel.Driver):
                    // Fills the vehicle from the driver only while none is chosen, so a vehicle
                    // the user picked is never overwritten; it stays null if the driver's vehicle
                    // is not in Vehicles.
                    if (DocumentModel.Driver?.VehicleId != null && DocumentModel.Vehicle == null)
                    {
                        DocumentModel.Vehicle = Vehicles.FirstOrDefault(v => v.Id == DocumentModel.Driver.VehicleId);
                    }
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Rebuilds the destination choices from the new origin: Internal keeps siblings under the
        /// same parent, External keeps locations under other parents, and any other operation type
        /// ends with an empty list.
        /// </summary>
        private async Task OnOriginLocationChanged()
        {
            try
            {
                Console.WriteLine($"OnOriginLocationChanged - Document.OriginLocation: {DocumentModel.OriginLocation?.Name}");

                // Cleared first so a list built for the previous origin never remains after a
                // change or a failure.
                DestinationLocations = new();
                if (DocumentModel.OriginLocation == null)
                {
                    StateHasChanged();
                    return;
                }

                if (DocumentModel.DocumentType.OperationType == OperationType.Internal)
                {
                    // Filtering by the origin's ParentId returns only locations sharing its
                    // parent.
                    var allowedDestinations = await LocationService.GetAllAsync(
                        new LocationFilter
                        {
                            ParentId = DocumentModel.OriginLocation.ParentId,
                            HasStock = true,
                        },
                        ["Parent"]
                    );


                    // For example, origin A1 with siblings A1, A2 and A3 under A gives {A: [A2,
                    // A3]}.
                    DestinationLocations = allowedDestinations
                        .Where(l => l.Id != DocumentModel.OriginLocation.Id)
                        .GroupBy(l => l.Parent!.Id)
                        .ToDictionary(
                            g => g.First().Parent!,
                            g => g.ToList()
                        );
                    Console.WriteLine($"DestinationLocations.Count: {DestinationLocations.Count}");

                    StateHasChanged();
                    return;
                }

                if (DocumentModel.DocumentType.OperationType == OperationType.External)
                {
                    // Fetches every stock-holding location; the parent comparison is then done on
                    // the results.
                    var allowedDestinations = await LocationService.GetAllAsync(
                        new LocationFilter
                        {
                            HasStock = true,
                        },
                        ["Parent"]
                    );


                    // External destinations are every location under a different parent. A
                    // location with no parent has no group to be listed under, so it is left out,
                    // as for Incoming.
                    DestinationLocations = allowedDestinations
                        .Where(l => l.Parent != null && l.ParentId != DocumentModel.OriginLocation.ParentId)
                        .GroupBy(l => l.Parent!.Id)
                        .ToDictionary(
                            g => g.First().Parent!,
                            g => g.ToList()
                        );
                    Console.WriteLine($"DestinationLocations.Count: {DestinationLocations.Count}");
                    StateHasChanged();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the location service is shown to the user, leaving
                // DestinationLocations empty.
                Snackbar.Add("Erro interno : " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            }
        }


        /// <summary>
        /// Opens a full-screen supplier search limited to the loaded product types; pt.Id!.Value
        /// throws if a product type has no Id.
        /// </summary>
        private async Task SearchSupplier()
        {
            var options = new DialogOptions
            {
                FullScreen = true,
            };

            var supplierFilter = new SupplierFilter
            {
                ProductTypeIds = _productTypes.Select(pt => pt.Id!.Value).ToList()
            };

            var parameters = new DialogParameters<SupplierSearchDialog>
            {
                { o => o.SupplierFilter, supplierFilter }
            };

            var dialog = await DialogService.ShowAsync<SupplierSearchDialog>(null, parameters, options);
            var result = await dialog.Result;

            // A cancelled dialog or a result that is not a Supplier leaves the current supplier
            // unchanged.
            if (result == null || result.Data == null || result.Data is not Supplier supplier) return;

            var includes = new[] { "SupplierProductTypes", "SupplierLayingHouses" };
            // Re-fetched by Id with both related collections loaded, and that instance, not the
            // dialog's, is stored on the model.
            var selected = await SupplierService.FindByIdAsync(supplier.Id.Value, includes);
            DocumentModel.Supplier = selected;
        }



        private async Task SearchCustomer()
        {
            var options = new DialogOptions
            {
                FullScreen = true,
            };

            // Addresses are included so the Customer handler can choose a delivery address from
            // them.
            var parameters = new DialogParameters<CustomerSearchDialog>
            {
                { o => o.Includes, ["CustomerAddresses"]},
                { o => o.ShowHasPendingOrdersFilter, true }
            };




            var dialog = await DialogService.ShowAsync<CustomerSearchDialog>(null, parameters, options);
            var result = await dialog.Result;

            if (result == null || result.Data == null || result.Data is not Customer customer) return;

            // Picking the same customer again does nothing, so the delivery address and the origin
            // document already chosen are kept.
            if (DocumentModel.Customer?.Id == customer.Id) return;

            // Assigning a new CustomerModel runs the Customer branch of the property handler.
            DocumentModel.Customer = new CustomerModel(customer);
        }




        /// <summary>
        /// Drops the origin and its customer reference so Save adds no copied lines; the customer
        /// itself stays selected.
        /// </summary>
        private void ClearOriginDocument()
        {
            OriginDocument = null;

            DocumentModel.CustomerDocumentReference = string.Empty;
        }




        /// <summary>
        /// Opens the origin search that matches the document type code; any code other than "EX" or
        /// "RM" does nothing.
        /// </summary>
        private async Task SearchOriginDocument()
        {
            var options = new DialogOptions
            {
                FullScreen = true,
            };

            if(DocumentType.Code == "EX")
            {
                // The current customer, or null, is passed to the dialog as its filter.
                var parameters = new DialogParameters<DocumentECSearchDialog>
                    {
                        { o => o.Customer, DocumentModel.Customer?.GetEntity() }
                    };


                var dialog = await DialogService.ShowAsync<DocumentECSearchDialog>(null, parameters, options);
                var result = await dialog.Result;

                if (result == null || result.Data == null || result.Data is not Document document) return;

                // Set before Customer so the property handler finds matching Ids, keeps this
                // origin and takes its delivery address; Customer! expects the result to carry a
                // customer.
                OriginDocument = document;

                DocumentModel.Customer = new CustomerModel(OriginDocument.Customer!);
                DocumentModel.CustomerDocumentReference = OriginDocument.CustomerDocumentReference;
            }

            if (DocumentType.Code == "RM")
            {
                // Passes the current supplier, or null, to the dialog as its filter.
                var parameters = new DialogParameters<DocumentRMSearchDialog>
                    {
                        { o => o.Supplier, DocumentModel.Supplier }
                    };


                var dialog = await DialogService.ShowAsync<DocumentRMSearchDialog>(null, parameters, options);
                var result = await dialog.Result;

                if (result == null || result.Data == null || result.Data is not Document document) return;

                OriginDocument = document;


                // Taken straight from the origin document, without the re-fetch with related
                // collections that SearchSupplier does.
                DocumentModel.Supplier = OriginDocument.Supplier;
                DocumentModel.SupplierDocumentReference = OriginDocument.SupplierDocumentReference;
            }
        }








        /// <summary>
        /// Both toggles call StateHasChanged so the settings panel opens or closes at once.
        /// </summary>
        protected void OpenSettings()
        {
            isSettingsOpen = true;
            StateHasChanged();
        }
        protected void CloseSettings()
        {
            isSettingsOpen = false;
            StateHasChanged();
        }

        /// <summary>
        /// On failure the validator's reason is shown and false is returned, which makes Save stop
        /// without saving.
        /// </summary>
        protected bool ValidateHeader(Document document)
        {
            var validationResult = _documentValidator.ValidateHeader(document);
            if (!validationResult.IsValid)
            {
                Snackbar.Add(validationResult.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
            return true;
        }



        private void Cancel()
        {
            GoBack();
        }







        /// <summary>
        /// Required fields per operation type: Incoming needs supplier and destination, Outgoing
        /// needs origin and customer, Internal needs both locations, and External also needs driver
        /// and vehicle. Any other type throws, also when read through CanConfirm.
        /// </summary>
        private bool ValidateFields()
        {
            switch (DocumentModel.DocumentType.OperationType)
            {
                case var t when t == OperationType.Incoming:
                    return DocumentModel.Supplier != null && DocumentModel.DestinationLocation != null;

                case var t when t == OperationType.Outgoing:
                    return DocumentModel.OriginLocation != null && DocumentModel.Customer != null;

                case var t when t == OperationType.Internal:
                    return DocumentModel.OriginLocation != null && DocumentModel.DestinationLocation != null;

                case var t when t == OperationType.External:
                    return DocumentModel.OriginLocation != null && DocumentModel.DestinationLocation != null && DocumentModel.Driver != null && DocumentModel.Vehicle != null;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Checks again because the method can be reached whatever state the page shows.
        /// </summary>
        private async Task Confirm()
        {
            if (!ValidateFields())
            {
                return;
            }

            // The busy scope is disposed when the method ends, including the early return after a
            // failed save.
            using var _ = LayoutService.BeginBusy();


            var documentId = await Save();
            // Null means Save failed and has already told the user.
            if (documentId == null) return;
            var document = await DocumentService.FindByIdAsync(documentId!.Value);
            // The saved document is fetched again to get its barcode for the URL.
            NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}/{document.Barcode}", false);
        }



        /// <summary>
        /// Returns the new document's Id, or null when the model is missing, the header check fails
        /// or an exception is caught.
        /// </summary>
        protected async Task<Guid?> Save()
        {
            try
            {



                if (DocumentModel == null) return null;

                // Works on a clone so the date and lines set below do not change the model the
                // page is bound to.
                var document = DocumentModel.GetEntity().GetClone();
                document.Date = DateTime.Today;
                // Ensures a list exists so copied origin lines can be added.
                document.DocumentLines ??= [];

                if (!ValidateHeader(document)) return null;


                if (OriginDocument != null)
                {
                    // Reloaded with the includes so its lines are present.
                    var originDocument = await DocumentService.FindByIdAsync((Guid)OriginDocument.Id!, DocumentUtil.DocumentEXIncludes);
                    int lineNumber = 1;
                    foreach (var line in originDocument.DocumentLines!)
                    {
                        line.OrderedQuantity = line.Quantity;
                        line.Quantity = decimal.Zero;   
                        line.OriginDocumentId = originDocument.Id;
                        line.OriginDocumentLineNumber = line.LineNumber;
                        line.LineNumber = lineNumber;
                        line.OriginDocumentLineId = line.Id;
                        line.Id = null;
                        document.DocumentLines.Add(line);
                        lineNumber++;
                    }
                }

                return await DocumentService.SaveDocumentAsync(document);
            }
            catch (Exception ex)
            {
                // Writes the message and stack trace to the browser console through JS interop.
                await JSRuntime.InvokeVoidAsync("console.error", "[Save Error] " + ex.Message + "\n" + ex.StackTrace);

                var sb = new StringBuilder();
                // Collects the messages of the exception and each inner one, one per line; for
                // example an outer failure wrapping a timeout shows both messages.
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + sb);

                return null;
            }
        }


        /// <summary>
        /// Blazor sets these injected services after construction, so the null! initializers only
        /// silence nullability warnings; they are usable from OnInitializedAsync onward.
        /// </summary>
        [Inject] private IVehicleService VehicleService { get; set; } = null!;

        [Inject] private ITerminalService TerminalService { get; set; } = null!;

        [Inject] private ISnackbar Snackbar { get; set; } = null!;

        [Inject] private ISupplierService SupplierService { get; set; } = null!;

        [Inject] private ISeriesService SeriesService { get; set; } = null!;

        [Inject] private IProductTypeService ProductTypeService { get; set; } = null!;

        [Inject] private IProductService ProductService { get; set; } = null!;

        [Inject] private IPackSpecProductService PackSpecProductService { get; set; } = null!;

        [Inject] private NavigationManager NavigationManager { get; set; } = null!;

        [Inject] private ILotTypeService LotTypeService { get; set; } = null!;

        [Inject] private ILotService LotService { get; set; } = null!;

        [Inject] private ILocationService LocationService { get; set; } = null!;

        [Inject] private Server.Client.Services.LayoutService layoutService { get; set; } = null!;

        [Inject] private IJSRuntime JSRuntime { get; set; } = null!;

        [Inject] private Server.Client.Services.LayoutService LayoutService { get; set; } = null!;

        [Inject] private IInventoryService InventoryService { get; set; } = null!;

        [Inject] private IHandlingUnitTypeService HandlingUnitTypeService { get; set; } = null!;

        [Inject] private IHandlingUnitService HandlingUnitService { get; set; } = null!;

        [Inject] private Shared.Events.Interfaces.IEntityEventStore EntityEventStore { get; set; } = null!;

        [Inject] private IDriverService DriverService { get; set; } = null!;

        [Inject] private IDocumentTypeService DocumentTypeService { get; set; } = null!;

        [Inject] private IDocumentStatusService DocumentStatusService { get; set; } = null!;

        [Inject] private IDocumentService DocumentService { get; set; } = null!;

        [Inject] private IDialogService DialogService { get; set; } = null!;

        [Inject] private ICarrierService CarrierService { get; set; } = null!;

        [Inject] private IApiClient apiClient { get; set; } = null!;
    }
}
