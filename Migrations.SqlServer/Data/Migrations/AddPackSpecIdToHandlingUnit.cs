/*
 * Adds an optional link from each HandlingUnits row to a PackSpecs row in three steps: a nullable
 * column, an index on it, then a foreign key to PackSpecs.Id. The column must be created before
 * the index and the key that use it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251022082932_AddPackSpecIdToHandlingUnit")]
    public partial class AddPackSpecIdToHandlingUnit : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing HandlingUnits rows stay valid with NULL and
            // point at no pack spec.
            migrationBuilder.AddColumn<Guid>(
                name: "PackSpecId",
                table: "HandlingUnits",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_PackSpecId",
                table: "HandlingUnits",
                column: "PackSpecId");

            // With NoAction, SQL Server rejects deleting or re-keying a PackSpecs row while any
            // handling unit still references it. NULL values are not checked.
            migrationBuilder.AddForeignKey(
                name: "FK_HandlingUnits_PackSpecs_PackSpecId",
                table: "HandlingUnits",
                column: "PackSpecId",
                principalTable: "PackSpecs",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction,
                onUpdate: ReferentialAction.NoAction);
        }
    }
}
