/*
 * Registers every repository and Shared.Interfaces service as scoped, so each DI scope gets its
 * own instances alongside the scoped AppDbContext from AddDbContext. ServiceHub resolves services
 * by the interface type the client names, so an interface missing here fails when it is first
 * called.
 */
using Server.Services;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.Interfaces;

namespace Server;

/// <summary>The server's implementations of the Shared.Interfaces services and the repositories.</summary>
public static class ServiceRegistration
{
    public static IServiceCollection AddServerServices(this IServiceCollection services)
    {
        // Repositories are keyed by Shared.DB.Interfaces types, which ServiceHub.Invoke cannot
        // reach because it only looks in the Shared.Interfaces namespace.
        services.AddScoped<IInventoryRepository, DBInventoryRepository>();
        services.AddScoped<IEggProductionSystemRepository, DBEggProductionSystemRepository>();
        services.AddScoped<ILocationRepository, DBLocationRepository>();
        services.AddScoped<IProductRepository, DBProductRepository>();
        services.AddScoped<IProductTypeRepository, DBProductTypeRepository>();
        services.AddScoped<IStockTrackingTypeRepository, DBStockTrackingTypeRepository>();

        // The services clients call through ServiceHub.Invoke, one implementation per interface; a
        // new Shared.Interfaces interface needs a line here.
        services.AddScoped<ICarrierService, CarrierService>();
        services.AddScoped<ICompanyService, CompanyService>();
        services.AddScoped<ICustomerService, CustomerService>();
        services.AddScoped<IDocumentService, DocumentService>();
        services.AddScoped<IDocumentStatusService, DocumentStatusService>();
        services.AddScoped<IDocumentTypeService, DocumentTypeService>();
        services.AddScoped<IDriverService, DriverService>();
        services.AddScoped<IEggProductionSystemService, EggProductionSystemService>();
        services.AddScoped<IHandlingUnitService, HandlingUnitService>();
        services.AddScoped<IHandlingUnitTypeService, HandlingUnitTypeService>();
        services.AddScoped<IInventoryService, InventoryService>();
        services.AddScoped<ILocationService, LocationService>();
        services.AddScoped<ILotService, LotService>();
        services.AddScoped<ILotTypeService, LotTypeService>();
        services.AddScoped<IPackSpecProductService, PackSpecProductService>();
        services.AddScoped<IProductService, ProductService>();
        services.AddScoped<IProductTypeService, ProductTypeService>();
        services.AddScoped<ISequenceCounterService, SequenceCounterService>();
        services.AddScoped<ISeriesService, SeriesService>();
        services.AddScoped<ISupplierService, SupplierService>();
        services.AddScoped<ITerminalService, TerminalService>();
        services.AddScoped<IUOMService, UOMService>();
        services.AddScoped<IVehicleService, VehicleService>();
        // Returned so calls can be chained.
        return services;
    }
}
