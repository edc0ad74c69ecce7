/*
 * Links each production run product to an optional product packaging by adding a nullable GUID
 * column, indexing it, and then constraining it to ProductPackagings.Id; the steps run in this
 * order because the index and the foreign key both need the column to exist first.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251217104604_AddNextProductPackagingIdToProductionRunProduct")]
    public partial class AddNextProductPackagingIdToProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows receive NULL, meaning no linked packaging, and need no
            // default value.
            migrationBuilder.AddColumn<Guid>(
                name: "NextProductPackagingId",
                table: "ProductionRunProducts",
                type: "uniqueidentifier",
                nullable: true);

            // Speeds lookups and joins by this column, including the foreign-key checks when a
            // packaging row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_NextProductPackagingId",
                table: "ProductionRunProducts",
                column: "NextProductPackagingId");

            // No onDelete is given, so it defaults to NoAction: deleting a packaging that any row
            // still references fails in the database.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunProducts_ProductPackagings_NextProductPackagingId",
                table: "ProductionRunProducts",
                column: "NextProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id");
        }
    }
}
