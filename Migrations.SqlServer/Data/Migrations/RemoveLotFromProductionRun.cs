/*
 * Entity Framework Core migration that removes the lot link from production runs and adds an
 * indexed foreign key from document lines to their origin document. Down reverses Up step by step
 * in mirror order, so applying both leaves the schema unchanged.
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
    [Migration("20250821144048_RemoveLotFromProductionRun")]
    public partial class RemoveLotFromProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped before the index and column, because SQL Server refuses to
            // drop a column that a constraint or index still references.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRuns_Lots_LotId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_LotId",
                table: "ProductionRuns");

            // Any stored lot values are lost here, and Down restores only an empty column.
            migrationBuilder.DropColumn(
                name: "LotId",
                table: "ProductionRuns");

            // The OriginDocumentId column must already exist, since this migration only indexes it
            // and constrains it.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_OriginDocumentId",
                table: "DocumentLines",
                column: "OriginDocumentId");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_Documents_OriginDocumentId",
                table: "DocumentLines",
                column: "OriginDocumentId",
                principalTable: "Documents",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first, before the index it relies on is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_Documents_OriginDocumentId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_OriginDocumentId",
                table: "DocumentLines");

            // The column is nullable so that existing rows, which have no lot value, can take it
            // without a default.
            migrationBuilder.AddColumn<Guid>(
                name: "LotId",
                table: "ProductionRuns",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_LotId",
                table: "ProductionRuns",
                column: "LotId");

            // NoAction makes deleting a Lot that a run still references fail instead of cascading.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRuns_Lots_LotId",
                table: "ProductionRuns",
                column: "LotId",
                principalTable: "Lots",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
