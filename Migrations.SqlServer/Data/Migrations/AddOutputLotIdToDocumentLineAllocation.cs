/*
 * Adds a nullable OutputLotId column to DocumentLineAllocations, indexes it and ties it by foreign
 * key to Lots.Id. The steps run in order because the index and the constraint both need the column
 * to exist first.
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
    [Migration("20251127045201_AddOutputLotIdToDocumentLineAllocation")]
    public partial class AddOutputLotIdToDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing allocation rows get NULL and need no default value. SQL Server
            // checks the foreign key only on non-NULL values, so those rows stay valid.
            migrationBuilder.AddColumn<Guid>(
                name: "OutputLotId",
                table: "DocumentLineAllocations",
                type: "uniqueidentifier",
                nullable: true);

            // Index for efficient lookup by output lot
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_OutputLotId",
                table: "DocumentLineAllocations",
                column: "OutputLotId");

            // Foreign key to Lots table
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Lots_OutputLotId",
                table: "DocumentLineAllocations",
                column: "OutputLotId",
                principalTable: "Lots",
                principalColumn: "Id");
        }
    }
}
