/*
 * Adds an optional link from each product packaging row to a UOM row; Up creates the nullable
 * column first, so the index and foreign key can refer to it.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251203134133_AddUOMIdToProductPackaging")]
    public partial class AddUOMIdToProductPackaging : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing rows, which have no UOM yet, stay valid.
            migrationBuilder.AddColumn<Guid>(
                name: "UOMId",
                table: "ProductPackagings",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_UOMId",
                table: "ProductPackagings",
                column: "UOMId");

            // With NoAction, SQL Server refuses to delete a UOM row that packagings still
            // reference.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductPackagings_UOM_UOMId",
                table: "ProductPackagings",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
