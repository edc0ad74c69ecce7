/*
 * Registers the client's services as singletons: the hub connection, the entity event store, the
 * app and diagnostics helpers, and a client class for each listed service interface, so each
 * resolves to one instance for the container's life and the forwarding ones share one connection.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public static class SharedClientServiceCollectionExtensions
{
    /// <summary>The connection, the event store and one forwarding client per service interface.</summary>
    public static IServiceCollection AddSharedClientServices(this IServiceCollection services)
    {
        // A single ApiClient means every forwarding service injected with IApiClient calls over
        // the same connection.
        services.AddSingleton<IApiClient, ApiClient>();
        services.AddSingleton<EntityEventStore>();
        // Resolves to the instance registered above, so EntityEventStore and IEntityEventStore
        // reach the same handler list; registering the class again under the interface would
        // create a second store.
        services.AddSingleton<IEntityEventStore>(sp => sp.GetRequiredService<EntityEventStore>());
        services.AddSingleton<IAppHelperService, AppHelperService>();
        services.AddSingleton<IDiagnosticsService, DiagnosticsService>();
        services.AddSingleton<ICarrierService, CarrierService>();
        services.AddSingleton<ICompanyService, CompanyService>();
        services.AddSingleton<ICustomerService, CustomerService>();
        services.AddSingleton<IDocumentService, DocumentService>();
        services.AddSingleton<IDocumentStatusService, DocumentStatusService>();
        services.AddSingleton<IDocumentTypeService, DocumentTypeService>();
        services.AddSingleton<IDriverService, DriverService>();
        services.AddSingleton<IEggProductionSystemService, EggProductionSystemService>();
        // Memberless classes such as this one take no IApiClient and are built with their
        // parameterless constructors.
        services.AddSingleton<IHandlingUnitService, HandlingUnitService>();
        services.AddSingleton<IHandlingUnitTypeService, HandlingUnitTypeService>();
        services.AddSingleton<IInventoryService, InventoryService>();
        services.AddSingleton<ILocationService, LocationService>();
        services.AddSingleton<ILotService, LotService>();
        services.AddSingleton<ILotTypeService, LotTypeService>();
        services.AddSingleton<IPackSpecProductService, PackSpecProductService>();
        services.AddSingleton<IProductService, ProductService>();
        services.AddSingleton<IProductTypeService, ProductTypeService>();
        services.AddSingleton<ISequenceCounterService, SequenceCounterService>();
        services.AddSingleton<ISeriesService, SeriesService>();
        services.AddSingleton<ISupplierService, SupplierService>();
        services.AddSingleton<ITerminalService, TerminalService>();
        services.AddSingleton<IUOMService, UOMService>();
        services.AddSingleton<IVehicleService, VehicleService>();
        // Returns the same collection so registrations can be chained.
        return services;
    }
}
