/*
 * Lets a UOM row optionally point to another UOM row as its base unit by adding a column, indexing
 * it, then adding a self-referencing foreign key, in the order each step needs.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251210121919_AddBaseUomToUOM")]
    public partial class AddBaseUomToUOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing rows stay valid without a base unit.
            migrationBuilder.AddColumn<Guid>(
                name: "BaseUomId",
                table: "UOM",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_UOM_BaseUomId",
                table: "UOM",
                column: "BaseUomId");

            // Points back at the same table, so BaseUomId must match an existing UOM Id or be
            // null.
            migrationBuilder.AddForeignKey(
                name: "FK_UOM_UOM_BaseUomId",
                table: "UOM",
                column: "BaseUomId",
                principalTable: "UOM",
                principalColumn: "Id");
        }
    }
}
