/*
 * Applying this migration adds two required boolean columns, UseInPurchase and UseInSales, to the
 * ProductUoms table as SQL Server bit columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251211112325_AddUseInSalesAndUseInPurchaseToProductUom")]
    public partial class AddUseInSalesAndUseInPurchaseToProductUom : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of false fills it for rows that
            // already exist, so each existing unit starts out not used in purchases.
            migrationBuilder.AddColumn<bool>(
                name: "UseInPurchase",
                table: "ProductUoms",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // The same false default means existing units also start out not used in sales until
            // set otherwise.
            migrationBuilder.AddColumn<bool>(
                name: "UseInSales",
                table: "ProductUoms",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }
    }
}
