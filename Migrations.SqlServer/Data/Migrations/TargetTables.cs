/*
 * Holds the column lists that the migrations' BuildTargetModel overrides pass to
 * MigrationTables.Model. There are fixed strings for the mappings, lot types, product types,
 * production states and terminal screens. A Locations builder joins a shared base to the columns
 * each migration adds. Every list except ProductTypes includes the Audit columns.
 */
namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The tables that the migrations' data operations touch, as they stood then (see MigrationTables).</summary>
internal static class TargetTables
{
    /// <summary>
    /// Concatenated without a trailing comma, so Locations adds ", " itself before the caller's
    /// columns.
    /// </summary>
    private const string Audit = "CreatedAt DateTime, CreatedByUserId Guid?, IsDeleted bool, UpdatedAt DateTime, UpdatedByUserId Guid?";

    /// <summary>
    /// Compared with the InitialCreate list, this one adds CanBeCanceled, CanBeSelected, IsInitial
    /// and SortOrder, and DocumentStatusId is non-null with a reference to DocumentStatuses.
    /// </summary>
    public const string Mappings = "DocumentTypeDocumentStatusMappings: Id Guid, AllowEdit bool, CanBeCanceled bool, CanBeSelected bool, "
        + "DocumentStatusId Guid > DocumentStatuses, DocumentTypeId Guid > DocumentTypes, IsFinal bool, IsInitial bool, MovesIncoming bool, "
        + "MovesOutgoing bool, MovesStockIn bool, MovesStockOut bool, SortOrder int, " + Audit;

    public const string LotTypes = "LotTypes: Id Guid, BestBeforeDateRequirement string, Code string, EggProducerCodeRequirement string, "
        + "EggProductionSystemRequirement string, LayDateRequirement string, Name string, ProductionDateRequirement string, " + Audit;

    /// <summary>
    /// Only three columns and no audit columns.
    /// </summary>
    public const string ProductTypes = "ProductTypes: Id Guid, Code string, LotTypeId Guid? > LotTypes";

    public const string ProductionStates = "ProductionStates: Id Guid, Code string, Color string, Name string, " + Audit;

    public const string TerminalScreens = "TerminalScreens: Id Guid, Code string, IsActive bool, Name string, " + Audit;

    /// <summary>Locations with the columns that later migrations add.</summary>
    public static string Locations(string added) => "Locations: Id Guid, Active bool, Address string, CanReceiveEggs bool, "
        + "CanStoreFinishedProducts bool, CanSupplyProductionComponents bool, City string, Code string, CountryId Guid? > Countries, "
        + "EggProducerCode string, Gln string, IsVirtual bool, Name string, PackingCentreCode string, ParentId Guid? > Locations, "
        + "PostalCode string, TypeId Guid > LocationTypes, " + Audit + ", " + added;
}
