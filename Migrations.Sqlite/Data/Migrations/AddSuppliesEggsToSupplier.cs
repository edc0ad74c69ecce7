/*
 * Extends the SQLite schema with a required SuppliesEggs flag on every supplier row.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(AppDbContext))]
    [Migration("20250416094400_AddSuppliesEggsToSupplier")]
    public partial class AddSuppliesEggsToSupplier : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // False fills existing rows because a non-nullable column needs a value; SQLite lacks
            // a boolean type, hence INTEGER.
            migrationBuilder.AddColumn<bool>(
                name: "SuppliesEggs",
                table: "Suppliers",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }
    }
}
