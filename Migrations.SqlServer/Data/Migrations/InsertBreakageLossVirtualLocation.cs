/*
 * Seeds one fixed row into the Locations table when this Entity Framework Core migration is
 * applied: an active, virtual location with code BRKGE_LOSS that cannot receive eggs, store
 * finished products or supply production components. The row's Id and TypeId are hard-coded Guids,
 * so the seeded row has the same identity in every database the migration runs on.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
[Migration("20260224111314_InsertBreakageLossVirtualLocation")]
public partial class InsertBreakageLossVirtualLocation : Migration
{
    /// <summary>
    /// Runs when the migration is applied forward and issues a single InsertData call, so the row
    /// is written once as part of that migration step.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Columns and values pair by position: 26 column names map to 26 values, so adding,
        // removing or reordering a column must be mirrored at the same index in the values array.
        // Unset text columns get empty strings while the other optional columns get null. Both
        // timestamps use year 1, the value of DateTime.MinValue. A null schema leaves the table in
        // the model's default schema.
        migrationBuilder.InsertData(
            table: "Locations",
            columns: new[]
            {
                "Id", "Active", "Address", "CanReceiveEggs", "CanStoreFinishedProducts",
                "CanSupplyProductionComponents", "City", "Code", "CountryId",
                "CreatedAt", "CreatedByUserId", "EggGraderId", "EggGraderTrackNum",
                "EggProducerCode", "Gln", "IsDeleted", "IsProduction", "IsTransit",
                "IsVirtual", "Name", "PackingCentreCode", "ParentId", "PostalCode",
                "TypeId", "UpdatedAt", "UpdatedByUserId",
            },
            values: new object[]
            {
                new Guid("b1b06cc5-7f6c-47b7-9e43-387bfffae9b5"), // Id
                true,                                               // Active
                "",                                                 // Address
                false,                                              // CanReceiveEggs
                false,                                              // CanStoreFinishedProducts
                false,                                              // CanSupplyProductionComponents
                "",                                                 // City
                "BRKGE_LOSS",                                       // Code
                null,                                               // CountryId
                new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), // CreatedAt
                null,                                               // CreatedByUserId
                null,                                               // EggGraderId
                null,                                               // EggGraderTrackNum
                string.Empty,                                                 // EggProducerCode
                string.Empty,                                                 // Gln
                false,                                              // IsDeleted
                false,                                              // IsProduction
                false,                                              // IsTransit
                true,                                               // IsVirtual
                "Quebras",                                          // Name
                "",                                                 // PackingCentreCode
                null,                                               // ParentId
                "",                                                 // PostalCode
                new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce"), // TypeId
                new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), // UpdatedAt
                null,                                               // UpdatedByUserId
            },
            schema: null);
    }
}
