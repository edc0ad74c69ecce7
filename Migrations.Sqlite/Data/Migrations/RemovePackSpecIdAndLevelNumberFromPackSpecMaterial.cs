using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250612104059_RemovePackSpecIdAndLevelNumberFromPackSpecMaterial")]
    public partial class RemovePackSpecIdAndLevelNumberFromPackSpecMaterial : Migration
    {
        /// <summary>SQLite rebuilds the table from the target model, which holds the level key.</summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Key and index go first, since the columns cannot be dropped while these still use
            // them.
            migrationBuilder.DropForeignKey(
                name: "FK_PackSpecMaterials_PackSpecs_PackSpecId",
                table: "PackSpecMaterials");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecMaterials_PackSpecId",
                table: "PackSpecMaterials");

            // The level numbers must already be copied into PackSpecLevels, which
            // MigratePackSpecsToPackSpecLevel does earlier.
            migrationBuilder.DropColumn(
                name: "LevelNumber",
                table: "PackSpecMaterials");

            migrationBuilder.DropColumn(
                name: "PackSpecId",
                table: "PackSpecMaterials");
        }

        /// <summary>
        /// Both tables are in the model, so the materials' level key has a table to point at.
        /// </summary>
        protected override void BuildTargetModel(Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder) =>
            Shared.DB.Util.MigrationTables.Model(modelBuilder, InitialCreate.PackSpecMaterialsTable, InitialCreate.PackSpecLevelsTable);
    }
}
