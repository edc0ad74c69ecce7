using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250602172442_AddBaseQuantityToBOM")]
public partial class AddBaseQuantityToBOM : Migration
{
    /// <summary>
    /// The public parameterless constructor lets the migrations tooling instantiate this step; keep
    /// it accessible.
    /// </summary>
    public AddBaseQuantityToBOM()
    {
        // No additional setup required.
    }

    /// <summary>Existing bills of materials are taken as written for one unit of their product.</summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<decimal>(
            name: "BaseQuantity",
            table: "BOMs",
            type: "TEXT",
            nullable: false,
            defaultValue: 1m);
    }
}
