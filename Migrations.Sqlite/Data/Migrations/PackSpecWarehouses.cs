using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603120009_PackSpecWarehouses")]
    public partial class PackSpecWarehouses : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column list comes from InitialCreate, kept there with the other table shapes the
            // migrations share.
            Shared.DB.Util.MigrationTables.Create(migrationBuilder, InitialCreate.PackSpecWarehousesTable);
        }
    }
}
