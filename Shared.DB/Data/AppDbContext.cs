/*
 * Defines the EF Core context with one DbSet per stored entity, and converts operation types and
 * property requirements to text columns. The options come from the constructor, so this class
 * fixes neither the database provider nor the migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Data.DbContexts;

/// <summary>The database of every part; the server picks the provider and the migrations assembly.</summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
    public DbSet<BOM> BOMs { get; set; }
    public DbSet<Carrier> Carriers { get; set; }
    public DbSet<Company> Companies { get; set; }
    public DbSet<Customer> Customers { get; set; }
    public DbSet<CustomerAddress> CustomerAddresses { get; set; }
    public DbSet<Document> Documents { get; set; }
    public DbSet<DocumentLine> DocumentLines { get; set; }
    public DbSet<DocumentLineAllocation> DocumentLineAllocations { get; set; }
    public DbSet<DocumentStatus> DocumentStatuses { get; set; }
    public DbSet<DocumentStatusChange> DocumentStatusChanges { get; set; }
    public DbSet<DocumentType> DocumentTypes { get; set; }
    public DbSet<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMappings { get; set; }
    public DbSet<Driver> Drivers { get; set; }
    public DbSet<EggGrader> EggGraders { get; set; }
    public DbSet<EggProductionSystem> EggProductionSystems { get; set; }
    public DbSet<EggSize> EggSizes { get; set; }
    public DbSet<Employee> Employees { get; set; }
    public DbSet<HandlingUnit> HandlingUnits { get; set; }
    public DbSet<HandlingUnitType> HandlingUnitTypes { get; set; }
    public DbSet<Location> Locations { get; set; }
    public DbSet<LocationType> LocationTypes { get; set; }
    public DbSet<Lot> Lots { get; set; }
    public DbSet<LotType> LotTypes { get; set; }
    public DbSet<PackSpec> PackSpecs { get; set; }
    public DbSet<PackSpecLevel> PackSpecLevels { get; set; }
    public DbSet<PackSpecMaterial> PackSpecMaterials { get; set; }
    public DbSet<PackSpecWarehouse> PackSpecWarehouses { get; set; }
    public DbSet<Product> Products { get; set; }
    public DbSet<ProductPackaging> ProductPackagings { get; set; }
    public DbSet<ProductType> ProductTypes { get; set; }
    public DbSet<ProductUom> ProductUoms { get; set; }
    public DbSet<ProductionBatch> ProductionBatches { get; set; }
    public DbSet<ProductionRun> ProductionRuns { get; set; }
    public DbSet<ProductionRunProduct> ProductionRunProducts { get; set; }
    public DbSet<ProductionState> ProductionStates { get; set; }
    public DbSet<Series> Series { get; set; }
    public DbSet<SequenceCounter> SequenceCounters { get; set; }
    public DbSet<StockTrackingType> StockTrackingTypes { get; set; }
    public DbSet<Supplier> Suppliers { get; set; }
    public DbSet<SupplierLayingHouse> SupplierLayingHouses { get; set; }
    public DbSet<SupplierProductType> SupplierProductTypes { get; set; }
    public DbSet<Terminal> Terminals { get; set; }
    public DbSet<TerminalScreen> TerminalScreens { get; set; }
    public DbSet<TerminalType> TerminalTypes { get; set; }
    public DbSet<UOM> UOM { get; set; }
    public DbSet<Vehicle> Vehicles { get; set; }

    /// <summary>
    /// The requirement loop only sees entity types already in the model, which come from the DbSets
    /// above. Unused is written as "none" and every other value as its lowercase name, so Required
    /// is stored as "required". Reading maps "none" back to Unused and parses any other text
    /// ignoring case, which throws on an unknown word.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // OperationType is stored as its enum name, for example "Reception" for Incoming. Reading
        // builds a new record that equals the matching static instance by value. Text that is not
        // an OperationTypeCode name makes Enum.Parse throw.
        modelBuilder.Entity<DocumentType>().Property(e => e.OperationType)
            .HasConversion(v => v.Code.ToString(), v => new OperationType(Enum.Parse<OperationTypeCode>(v)));
        // Terminal codes are limited to 50 characters in the schema.
        modelBuilder.Entity<Terminal>().Property(e => e.Code).HasMaxLength(50);

        // Requirements are stored as text: "required", "optional" or "none".
        foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(e => e.GetProperties())
                     .Where(p => p.ClrType == typeof(PropertyRequirement)))
            property.SetValueConverter(new ValueConverter<PropertyRequirement, string>(
                v => v == PropertyRequirement.Unused ? "none" : v.ToString().ToLower(),
                v => v == "none" ? PropertyRequirement.Unused : Enum.Parse<PropertyRequirement>(v, true)));
    }
}
