/*
 * Replaces the Locations index on EggGraderId with a unique filtered index over EggGraderId and a
 * new nullable EggGraderZoneNum column.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable
namespace Migrations.SqlServer.Data.Migrations
{
	/// <inheritdoc />
	[DbContext(typeof(AppDbContext))]
	[Migration("20260127104913_AddEggGraderZoneNumToLocation")]
	public partial class AddEggGraderZoneNumToLocation : Migration
	{
		/// <inheritdoc />
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// The old index is superseded by the composite index below, which also leads with
			// EggGraderId.
			migrationBuilder.DropIndex(
				name: "IX_Locations_EggGraderId",
				table: "Locations");

			migrationBuilder.AddColumn<int>(
				name: "EggGraderZoneNum",
				table: "Locations",
				type: "int",
				nullable: true);

			// This seeded row gets null, so the index filter excludes it.
			migrationBuilder.UpdateData(
				table: "Locations",
				keyColumn: "Id",
				keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
				column: "EggGraderZoneNum",
				value: null);

			// Uniqueness covers only live rows with both values set, so grader G may hold zones 1
			// and 2, but not zone 1 twice.
			migrationBuilder.CreateIndex(
				name: "IX_Locations_EggGraderId_EggGraderZoneNum",
				table: "Locations",
				columns: new[] { "EggGraderId", "EggGraderZoneNum" },
				unique: true,
				filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderZoneNum IS NOT NULL");
		}
	}
}
