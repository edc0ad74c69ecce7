using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603141708_MigratePackSpecsToPackSpecLevel")]
    public partial class MigratePackSpecsToPackSpecLevel : Migration
    {
        /// <summary>
        /// Each pack spec gets one level per level number its materials used, and each material
        /// points at its level; the old columns go in the next migration.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            Shared.DB.Util.MigrationTables.Create(migrationBuilder, InitialCreate.PackSpecLevelsTable);

            // Nullable, because rows have no level until the update below, and materials without a
            // pack spec never get one.
            migrationBuilder.AddColumn<Guid>(
                name: "PackSpecLevelId",
                table: "PackSpecMaterials",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_PackSpecLevelId",
                table: "PackSpecMaterials",
                column: "PackSpecLevelId");

            // One level per distinct pack spec and level number, each with its own Guid: materials
            // at levels 1, 1 and 2 of one pack spec give two levels. Each material then takes the
            // level that matches both values.
            migrationBuilder.Sql($@"
        INSERT INTO PackSpecLevels (Id, PackSpecId, LevelNumber)
        SELECT {InitialCreate.NewGuidSql}, PackSpecId, LevelNumber
        FROM (SELECT DISTINCT PackSpecId, LevelNumber FROM PackSpecMaterials WHERE PackSpecId IS NOT NULL);

        UPDATE PackSpecMaterials
        SET PackSpecLevelId = (
            SELECT l.Id FROM PackSpecLevels AS l
            WHERE l.PackSpecId = PackSpecMaterials.PackSpecId AND l.LevelNumber = PackSpecMaterials.LevelNumber
        );
    ");
        }
    }
}
