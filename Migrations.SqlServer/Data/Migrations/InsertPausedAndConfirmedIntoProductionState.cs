/*
 * Adds two fixed rows, "confirmed" and "paused", to the ProductionStates table as an EF Core
 * migration tied to AppDbContext. Hard-coded Guid keys give the rows the same identity in every
 * database the migration runs on.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251121125145_InsertPausedAndConfirmedIntoProductionState")]
    public partial class InsertPausedAndConfirmedIntoProductionState : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row sets CreatedAt and UpdatedAt to DateTime.MinValue (year 1, unspecified
            // kind) and leaves both user ids null. IsDeleted is false. The lowercase Code sits
            // beside a separate display Name and a hex Color.
            migrationBuilder.InsertData(
                table: "ProductionStates",
                columns: ["Id", "Code", "Color", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId"],
                values: new object[,]
                {
                    { new Guid("181ea5e8-6161-449d-abd2-e92a87bf876d"), "confirmed", "#1976D2", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Confirmado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("fb27836c-0f0d-4be2-a23e-8f85db834cca"), "paused", "#6C757D", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Pausado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });
        }
    }
}
