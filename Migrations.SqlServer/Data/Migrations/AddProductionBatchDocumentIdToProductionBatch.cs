/*
 * Adds an optional link from each production batch row to a document row in SQL Server, allowing
 * at most one batch per document. It adds the column first, because the index and foreign key both
 * reference it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251120113022_AddProductionBatchDocumentIdToProductionBatch")]
    public partial class AddProductionBatchDocumentIdToProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get NULL and need no default value.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionBatchDocumentId",
                table: "ProductionBatches",
                type: "uniqueidentifier",
                nullable: true);

            // The filter keeps NULLs out of the unique index, so many batches can have no document
            // while each document id can appear only once.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_ProductionBatchDocumentId",
                table: "ProductionBatches",
                column: "ProductionBatchDocumentId",
                unique: true,
                filter: "[ProductionBatchDocumentId] IS NOT NULL");

            // Each non-NULL value must match an existing Documents.Id.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionBatches_Documents_ProductionBatchDocumentId",
                table: "ProductionBatches",
                column: "ProductionBatchDocumentId",
                principalTable: "Documents",
                principalColumn: "Id");
        }
    }
}
