/*
 * Builds the starting schema from the Tables lists, then seeds reference rows. These are five
 * document statuses, four document types, their seventeen status mappings, two product types, and
 * one row each for terminal type, handling-unit type, stock-tracking type and the in-transit
 * location. BuildTargetModel describes the same Tables, so the snapshot matches what Up creates.
 * NewGuidSql is an SQLite expression for an upper-case version-4 Guid string. It has random hex
 * groups of 8, 4, 4, 4 and 12 characters, the third starting with 4 and the fourth with one of 8,
 * 9, A or B.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Util;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// The schema before the later migrations, with the reference rows that code looks up by code or
/// Id. Table lists follow <see cref="MigrationTables"/>.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20250401000000_InitialCreate")]
public partial class InitialCreate : Migration
{
    /// <summary>A new upper-case Guid in SQLite, as EF Core stores Guids.</summary>
    internal const string NewGuidSql = "upper(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-' "
        + "|| substr('89AB', 1 + abs(random()) % 4, 1) || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))";

    // The tables as they stood: four as the later migrations leave them, then all before the first of those.
    internal const string PackSpecWarehousesTable = "PackSpecWarehouses: Id Guid, LocationId Guid? > Locations, PackSpecId Guid? > PackSpecs";
    /// <summary>
    /// PackSpecLevels carries the LevelNumber and PackSpecs reference that Tables puts on
    /// PackSpecMaterials.
    /// </summary>
    internal const string PackSpecLevelsTable = "PackSpecLevels: Id Guid, LevelNumber int, PackSpecId Guid? > PackSpecs";
    /// <summary>
    /// Here PackSpecMaterials points at PackSpecLevels instead of holding LevelNumber and
    /// PackSpecId itself.
    /// </summary>
    internal const string PackSpecMaterialsTable = "PackSpecMaterials: Id Guid, PackSpecLevelId Guid? > PackSpecLevels";
    /// <summary>
    /// Same columns as the Terminals entry in Tables, except that Code is string(50) rather than
    /// string(10).
    /// </summary>
    internal const string TerminalsTable = "Terminals: Id Guid, Code string(50), Name string, SeriesId Guid? > Series, TerminalTypeId Guid? > TerminalTypes";

    /// <summary>
    /// One column list per table, handed both to MigrationTables.Create in Up and to
    /// MigrationTables.Model in BuildTargetModel, so an edit changes both the created schema and
    /// the recorded model. None of the four constants above appear in it.
    /// </summary>
    private static readonly string[] Tables =
    [
        "BOMs: Id Guid",
        "Carriers: Id Guid, Name string",
        "Companies: Id Guid",
        "CustomerAddresses: Id Guid, CustomerId Guid? > Customers, Name string",
        "Customers: Id Guid, Name string",
        "DocumentLineAllocations: Id Guid, DestinationHandlingUnitId Guid? > HandlingUnits, DestinationLocationId Guid? > Locations, DocumentId Guid? > Documents, DocumentLineId Guid? > DocumentLines, LotId Guid? > Lots, OriginHandlingUnitId Guid? > HandlingUnits, OriginLocationId Guid? > Locations, OutputLotId Guid? > Lots, ProductId Guid? > Products, ProductPackagingId Guid? > ProductPackagings, ProductionBatchId Guid? > ProductionBatches, Quantity decimal, UOMFactor decimal, UOMId Guid? > UOM",
        "DocumentLines: Id Guid, DocumentId Guid? > Documents, IsDeleted bool, LineNumber int, OrderedQuantity decimal, OriginDocumentId Guid?, OriginDocumentLineId Guid?, OriginDocumentLineNumber int?, ProductId Guid? > Products, ProductPackagingId Guid? > ProductPackagings, Quantity decimal, UOMFactor decimal, UOMId Guid? > UOM",
        "DocumentStatusChanges: Id Guid, Date DateTime, DocumentId Guid? > Documents, DocumentStatusId Guid? > DocumentStatuses",
        "DocumentStatuses: Id Guid, Code string, Description string",
        "DocumentTypeDocumentStatusMappings: Id Guid, AllowEdit bool, DocumentStatusId Guid?, DocumentTypeId Guid? > DocumentTypes, IsFinal bool, MovesIncoming bool, MovesOutgoing bool, MovesStockIn bool, MovesStockOut bool",
        "DocumentTypes: Id Guid, Code string, Description string, OperationType string",
        "Documents: Id Guid, Barcode string, CarrierId Guid? > Carriers, CreatedAt DateTime, CustomerDocumentReference string?, CustomerId Guid? > Customers, Date DateTime, DeliveryCustomerAddressId Guid? > CustomerAddresses, DestinationLocationId Guid? > Locations, DocumentStatusId Guid? > DocumentStatuses, DocumentTypeId Guid? > DocumentTypes, DriverId Guid? > Drivers, IsDeleted bool, LicensePlate string?, OriginLocationId Guid? > Locations, PromisedDeliveryDate DateTime?, SeriesId Guid? > Series, SupplierDocumentReference string?, SupplierId Guid? > Suppliers, VehicleId Guid? > Vehicles",
        "Drivers: Id Guid, Code string?, Name string, VehicleId Guid?",
        "EggGraders: Id Guid, Name string, VirtualLocationId Guid? > Locations",
        "EggProductionSystems: Id Guid, Code int, Name string",
        "EggSizes: Id Guid",
        "Employees: Id Guid, Code string?",
        "HandlingUnitTypes: Id Guid, Code string",
        "HandlingUnits: Id Guid, HandlingUnitIdentifier string",
        "LocationTypes: Id Guid, HasStock bool",
        "Locations: Id Guid, CanStoreFinishedProducts bool, IsVirtual bool, Name string, ParentId Guid? > Locations, TypeId Guid? > LocationTypes",
        "LotTypes: Id Guid, BestBeforeDateRequirement string, EggProducerCodeRequirement string, LayDateRequirement string, ProductionDateRequirement string",
        "Lots: Id Guid, BestBeforeDate DateTime?, Code string, EggProducerCode string?, EggProductionSystemId Guid? > EggProductionSystems, LayDate DateTime?, LotTypeId Guid? > LotTypes, PackingCenterLocationId Guid? > Locations, ProductId Guid? > Products, ProductionDate DateTime?, SeriesId Guid? > Series, SupplierLotCode string?",
        "PackSpecMaterials: Id Guid, LevelNumber int, PackSpecId Guid? > PackSpecs",
        "PackSpecs: Id Guid",
        "ProductPackagings: Id Guid, Name string, Quantity decimal",
        "ProductTypes: Id Guid, Code string, LotTypeId Guid? > LotTypes",
        "ProductUoms: Id Guid, ProductId Guid? > Products, UOMId Guid > UOM",
        "ProductionBatches: Id Guid",
        "ProductionRunProducts: Id Guid",
        "ProductionRuns: Id Guid",
        "ProductionStates: Id Guid",
        "Products: Id Guid, EggProductionSystemId Guid? > EggProductionSystems, Name string, ProductTypeId Guid? > ProductTypes, StockTrackingTypeId Guid > StockTrackingTypes, UOMId Guid > UOM",
        "SequenceCounters: Id Guid, DocumentTypeId Guid?, LastNumber int, SeriesId Guid?",
        "Series: Id Guid, Code string",
        "StockTrackingTypes: Id Guid, Code string",
        "SupplierLayingHouses: Id Guid, EggProducerCode string, SupplierId Guid? > Suppliers",
        "SupplierProductTypes: Id Guid, ProductTypeId Guid?, SupplierId Guid? > Suppliers",
        "Suppliers: Id Guid, Name string",
        "TerminalScreens: Id Guid",
        "TerminalTypes: Id Guid, Code string",
        "Terminals: Id Guid, Code string(10), Name string, SeriesId Guid? > Series, TerminalTypeId Guid? > TerminalTypes",
        "UOM: Id Guid, Factor decimal, Name string",
        "Vehicles: Id Guid, Model string",
    ];

    /// <summary>
    /// Fixed Ids for the statuses and types seeded in Up, so the mapping rows can refer to them;
    /// draft and open take theirs from DocumentStatus instead.
    /// </summary>
    private static readonly Guid InTransit = new("cf30ace9-7375-4e31-8a55-95ffdd166065");
    private static readonly Guid Confirmed = new("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24");
    private static readonly Guid Cancelled = new("36510313-bc01-43af-84b1-cc2389946ce7");
    private static readonly Guid Rm = new("6d064491-dd82-4862-9c67-f84323ae71ee");
    private static readonly Guid Ex = new("8af24d4d-ce97-42a0-9a41-b90df1479d34");
    private static readonly Guid Gt = new("300b693f-a663-425a-a9c5-f26d3ac93322");
    private static readonly Guid Ec = new("68ac1f42-4b74-412d-96a1-7be841b97486");

    /// <summary>
    /// Tables exist before any InsertData runs, and statuses and types go in before the mappings
    /// that reference them.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        MigrationTables.Create(migrationBuilder, Tables);

        // Each row gives its values in the column string's order: Id, Code, Description.
        Insert(migrationBuilder, "DocumentStatuses", "Id,Code,Description",
            [DocumentStatus.DraftId, "draft", "Rascunho"], [DocumentStatus.OpenId, "open", "Aberto"], [InTransit, "in_transit", "Em trânsito"],
            [Confirmed, "confirmed", "Confirmado"], [Cancelled, "cancelled", "Anulado"]);
        // EX and EC share the Expedition operation type; RM is Reception and GT is
        // ExternalTransfer.
        Insert(migrationBuilder, "DocumentTypes", "Id,Code,Description,OperationType",
            [Rm, "RM", "Receção de Mercadoria", "Reception"], [Ex, "EX", "Expedição", "Expedition"],
            [Gt, "GT", "Guia de Transporte", "ExternalTransfer"], [Ec, "EC", "Encomenda de Cliente", "Expedition"]);
        // Flags: e AllowEdit, f IsFinal, > MovesIncoming, < MovesOutgoing, + MovesStockIn, - MovesStockOut.
        Insert(migrationBuilder, "DocumentTypeDocumentStatusMappings",
            "Id,DocumentTypeId,DocumentStatusId,AllowEdit,IsFinal,MovesIncoming,MovesOutgoing,MovesStockIn,MovesStockOut",
            Map("06da4732-63ef-42eb-80b0-6cc7b9bfa72c", Rm, DocumentStatus.DraftId, "e>"),
            Map("db2f0699-3466-4af3-a22e-da4396111d31", Rm, DocumentStatus.OpenId, "e>"),
            Map("2be47420-4a45-45d8-8749-b4491bd36b70", Rm, Confirmed, "f+"),
            Map("d7ff7c16-420e-430c-9d5f-ca478c3097eb", Rm, Cancelled, "f"),
            Map("b1aa7ea1-fe00-43ac-b6c1-23b3977f1649", Ex, DocumentStatus.DraftId, "e<"),
            Map("7130467e-c2e0-4c82-86c8-cf3b215a50c8", Ex, DocumentStatus.OpenId, "e<"),
            Map("e052a7a6-bd52-49f9-a130-9dcff13af556", Ex, Confirmed, "f-"),
            Map("f9b5f183-593a-4ac8-b3df-21d24bf10a07", Ex, Cancelled, "f"),
            Map("3abae9e3-1a7f-48af-98f0-256ebef2cacb", Gt, DocumentStatus.DraftId, "e"),
            Map("d3357c0d-a6e3-488c-8220-4e8b94664860", Gt, DocumentStatus.OpenId, "e"),
            Map("f27177a2-a4f8-4350-b0fe-07e6f1ee01dd", Gt, InTransit, "-"),
            Map("1703059b-2170-41da-987e-fdccb7e4914b", Gt, Confirmed, "f+-"),
            Map("5f7a0817-c363-4248-8684-0a8c6461826a", Gt, Cancelled, "f"),
            Map("d2e807a8-709e-4500-84e9-339a997fc775", Ec, DocumentStatus.DraftId, "e"),
            Map("deb5782c-0932-4e13-a6b0-b8c6dca0b1cf", Ec, DocumentStatus.OpenId, "e<"),
            Map("02086ed2-185b-40ba-8e8b-1a81e54b1ce8", Ec, Confirmed, "f"),
            Map("fabfd745-465e-4d9f-b9e3-1aa9a47f6770", Ec, Cancelled, "f"));
        // The handling-unit code comes from HandlingUnitType.PalletCode rather than a literal, so
        // the seed and the code that looks it up agree.
        Insert(migrationBuilder, "TerminalTypes", "Id,Code", [new Guid("4f0d2c8e-91a3-4b6e-8d57-3c1e9a0b7f24"), "handheld"]);
        Insert(migrationBuilder, "HandlingUnitTypes", "Id,Code", [new Guid("a6e1b3d9-5c24-4f8a-b7e0-9d3c2f1a6b58"), HandlingUnitType.PalletCode]);
        Insert(migrationBuilder, "StockTrackingTypes", "Id,Code", [new Guid("c2b7e9f4-0a16-4d83-9e5b-7f4a1c3d8e62"), "lot"]);
        // Two product types inserted without a LotTypeId, which is nullable in Tables.
        Insert(migrationBuilder, "ProductTypes", "Id,Code",
            [new Guid("0180263b-94ca-44c7-85f1-af1890782e62"), "rawegg"], [new Guid("168d0edb-1e4d-47c1-b6cb-9cc76838eec3"), "packagedegg"]);
        // The in-transit location takes its Id from Location.InTransitId; only Id, Name and
        // IsVirtual are given values here.
        Insert(migrationBuilder, "Locations", "Id,Name,IsVirtual", [Location.InTransitId, "Em trânsito", true]);
    }

    /// <summary>
    /// Only Tables feed the model; the four constants above are not part of this snapshot.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTables.Model(modelBuilder, Tables);

    /// <summary>
    /// Turns jagged rows into the rectangular array InsertData takes. rows[0] fixes the width, so
    /// at least one row is required. A later row longer than the first throws
    /// IndexOutOfRangeException, and a shorter one leaves null in its missing cells.
    /// </summary>
    private static void Insert(MigrationBuilder migrationBuilder, string table, string columns, params object[][] rows)
    {
        // For the mappings insert, 17 rows of 9 values give a 17 by 9 array.
        var values = new object[rows.Length, rows[0].Length];
        for (var r = 0; r < rows.Length; r++)
            for (var c = 0; c < rows[r].Length; c++)
                values[r, c] = rows[r][c];
        // Column names are split on bare commas and not trimmed, so the column string must contain
        // no spaces.
        migrationBuilder.InsertData(table, columns.Split(','), values);
    }

    /// <summary>
    /// Builds one mapping row in its insert's column order: Id, type, status, then six flags read
    /// from the flag string. For example, "f+-" gives AllowEdit false, IsFinal true, MovesIncoming
    /// and MovesOutgoing false, and MovesStockIn and MovesStockOut true. Characters other than the
    /// six are ignored.
    /// </summary>
    private static object[] Map(string id, Guid type, Guid status, string flags) =>
        [new Guid(id), type, status, flags.Contains('e'), flags.Contains('f'), flags.Contains('>'), flags.Contains('<'), flags.Contains('+'), flags.Contains('-')];
}
