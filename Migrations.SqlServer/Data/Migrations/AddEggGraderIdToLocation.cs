/*
 * Adds a nullable EggGraderId column to Locations, writes null into it for one row, indexes the
 * column and ties it by foreign key to EggGraders.Id, in that order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127103936_AddEggGraderIdToLocation")]
    public partial class AddEggGraderIdToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing Locations rows get null instead of needing
            // a grader value.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderId",
                table: "Locations",
                type: "uniqueidentifier",
                nullable: true);

            // Sets null explicitly for the row with this Id, the same value the new column already
            // holds.
            migrationBuilder.UpdateData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                column: "EggGraderId",
                value: null);

            // The index speeds up lookups of locations by grader.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations",
                column: "EggGraderId");

            // With NoAction, deleting an EggGraders row that any location still references fails
            // instead of cascading or clearing the link.
            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
