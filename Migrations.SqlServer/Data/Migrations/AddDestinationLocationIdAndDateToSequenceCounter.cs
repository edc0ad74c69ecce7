/*
 * Adds two nullable columns to SequenceCounters: a Date and a DestinationLocationId that links to
 * Locations through an indexed foreign key. The columns are created first, then the index and the
 * constraint that depend on them.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

#pragma warning disable CA1861
#pragma warning disable IDE1006
[DbContext(typeof(AppDbContext))]
[MigrationAttribute("20251020104820_AddDestinationLocationIdAndDateToSequenceCounter")]
public partial class AddDestinationLocationIdAndDateToSequenceCounter : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing counter rows take NULL and need no default value.
        migrationBuilder.AddColumn<DateTime>(
            name: "Date",
            table: "SequenceCounters",
            type: "datetime2",
            nullable: true);

        // Nullable, so existing rows stay valid under the foreign key added below.
        migrationBuilder.AddColumn<Guid>(
            name: "DestinationLocationId",
            table: "SequenceCounters",
            type: "uniqueidentifier",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_DestinationLocationId",
            table: "SequenceCounters",
            column: "DestinationLocationId");

        // No onDelete is passed, so no cascading action applies and deleting a still-referenced
        // Location fails.
        migrationBuilder.AddForeignKey(
            name: "FK_SequenceCounters_Locations_DestinationLocationId",
            table: "SequenceCounters",
            column: "DestinationLocationId",
            principalTable: "Locations",
            principalColumn: "Id");
    }
}
