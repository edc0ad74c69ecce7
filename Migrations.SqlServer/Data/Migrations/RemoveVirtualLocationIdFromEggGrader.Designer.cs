using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260127102947_RemoveVirtualLocationIdFromEggGrader")]
public partial class RemoveVirtualLocationIdFromEggGrader : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<Guid>(
            name: "VirtualLocationId",
            table: "EggGraders",
            type: "uniqueidentifier",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_VirtualLocationId",
            table: "EggGraders",
            column: "VirtualLocationId");

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraders_Locations_VirtualLocationId",
            table: "EggGraders",
            column: "VirtualLocationId",
            principalTable: "Locations",
            principalColumn: "Id");
    }
}
