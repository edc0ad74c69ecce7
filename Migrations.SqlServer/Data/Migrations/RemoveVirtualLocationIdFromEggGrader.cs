/*
 * Removes EggGraders.VirtualLocationId with the objects that depend on it first: the foreign key,
 * then its index, then the column itself.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

public partial class RemoveVirtualLocationIdFromEggGrader
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The key goes first because SQL Server will not drop a column that a constraint still
        // uses.
        migrationBuilder.DropForeignKey(
            name: "FK_EggGraders_Locations_VirtualLocationId",
            table: "EggGraders");

        migrationBuilder.DropIndex(
            name: "IX_EggGraders_VirtualLocationId",
            table: "EggGraders");

        migrationBuilder.DropColumn(
            name: "VirtualLocationId",
            table: "EggGraders");
    }
}
