/*
 * Extends the ProductionBatches table with three non-nullable boolean confirmation columns for
 * byproducts, finished goods and waste when the migration is applied.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251202103722_AddBatchConfirmationFlagsToProductionBatch")]
    public partial class AddBatchConfirmationFlagsToProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default lets existing rows satisfy NOT NULL, so every existing batch
            // starts unconfirmed.
            migrationBuilder.AddColumn<bool>(
                name: "ByproductsConfirmed",
                table: "ProductionBatches",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Same shape as the byproducts column; finished-goods confirmation is tracked
            // independently.
            migrationBuilder.AddColumn<bool>(
                name: "FinishedGoodsConfirmed",
                table: "ProductionBatches",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Waste confirmation likewise starts false for existing batches.
            migrationBuilder.AddColumn<bool>(
                name: "WasteConfirmed",
                table: "ProductionBatches",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }
    }
}
