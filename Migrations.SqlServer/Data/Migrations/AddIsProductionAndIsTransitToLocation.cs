/*
 * Adds two required boolean columns to the Locations table and then flags one existing location
 * row as production but not transit, leaving every other row false for both.
 */
namespace Migrations.SqlServer.Data.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260218114219_AddIsProductionAndIsTransitToLocation")]
    public partial class AddIsProductionAndIsTransitToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default lets a non-nullable column be added to a table that already has
            // rows.
            migrationBuilder.AddColumn<bool>("IsProduction", "Locations", "bit", nullable: false, defaultValue: false);

            migrationBuilder.AddColumn<bool>("IsTransit", "Locations", "bit", nullable: false, defaultValue: false);

            // Has to come after both AddColumn calls, because it writes to those new columns.
            migrationBuilder.UpdateData("Locations", "Id", new System.Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"), new string[] { "IsProduction", "IsTransit" }, new object[] { true, false });
        }
    }
}
