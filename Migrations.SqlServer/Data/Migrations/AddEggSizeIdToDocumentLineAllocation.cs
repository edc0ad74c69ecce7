/*
 * Schema migration for SQL Server that gives each document line allocation an optional link to an
 * egg size. It adds a nullable GUID column, indexes it, and then ties it by foreign key to the Id
 * of the egg size table.
 */
using System;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251127051405_AddEggSizeIdToDocumentLineAllocation")]
    public partial class AddEggSizeIdToDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing allocation rows stay valid without a value.
            migrationBuilder.AddColumn<Guid>(
                name: "EggSizeId",
                table: "DocumentLineAllocations",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_EggSizeId",
                table: "DocumentLineAllocations",
                column: "EggSizeId");

            // This runs after the column is added, because the key needs that column to exist.
            // Rows with a null EggSizeId are not checked against EggSizes.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_EggSizes_EggSizeId",
                table: "DocumentLineAllocations",
                column: "EggSizeId",
                principalTable: "EggSizes",
                principalColumn: "Id");
        }
    }
}
