/*
 * Adds an optional link from each document line to a BOM row: a nullable GUID column, an index on
 * it, then a foreign key to BOMs.Id.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251127064842_AddBOMIdToDocumentLine")]
    public partial class AddBOMIdToDocumentLine : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in DocumentLines take null and need no backfill; a line
            // without a BOM stays valid.
            migrationBuilder.AddColumn<Guid>(
                name: "BOMId",
                table: "DocumentLines",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_BOMId",
                table: "DocumentLines",
                column: "BOMId");

            // With NoAction, deleting a BOM or changing its Id fails while any document line still
            // references it, rather than cascading or nulling BOMId.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_BOMs_BOMId",
                table: "DocumentLines",
                column: "BOMId",
                principalTable: "BOMs",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction,
                onUpdate: ReferentialAction.NoAction);
        }
    }
}
