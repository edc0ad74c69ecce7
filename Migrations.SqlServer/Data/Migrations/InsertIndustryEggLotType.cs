/*
 * An Entity Framework Core migration for AppDbContext whose Up step seeds one row into the
 * LotTypes table, so that the lot type exists once the migration has run.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260109022511_InsertIndustryEggLotType")]
    public partial class InsertIndustryEggLotType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values pair with columns by position, so any added or reordered column needs its
            // value at the same index. The Id is a fixed Guid, the timestamps are
            // DateTime.MinValue and both user ids are null. Each requirement column takes one of
            // the strings "none", "required" or "optional".
            migrationBuilder.InsertData(
                table: "LotTypes",
                columns: new[] {
                    "Id", "BestBeforeDateRequirement", "Code", "CreatedAt", "CreatedByUserId",
                    "EggProducerCodeRequirement", "EggProductionSystemRequirement", "IsDeleted",
                    "LayDateRequirement", "Name", "ProductionDateRequirement", "UpdatedAt", "UpdatedByUserId"
                },
                values: new object[,]
                {
                    {
                        Guid.Parse("8275a595-2235-4c94-9874-7934f06525c3"), "none", "industry", DateTime.MinValue, null,
                        "required", "required", false, "optional", "Ovo Industria", "optional", DateTime.MinValue, null
                    }
                });
        }
    }
}
