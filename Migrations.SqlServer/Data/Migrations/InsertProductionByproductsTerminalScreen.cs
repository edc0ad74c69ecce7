/*
 * Seeds one terminal screen row into the TerminalScreens table when the migration is applied,
 * using a fixed Guid so the row gets the same Id in every database it runs against.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251127154959_InsertProductionByproductsTerminalScreen")]
    public partial class InsertProductionByproductsTerminalScreen : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward to this migration and issues a single insert.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column names and values are matched by position, so the ninth value goes to
            // UpdatedByUserId. Both timestamps use DateTime's year-1 minimum and both user Ids are
            // null, so the row records no real creator or editor. It starts active and not
            // deleted.
            migrationBuilder.InsertData(
                "TerminalScreens",
                new[]
                {
                    "Id",
                    "Code",
                    "CreatedAt",
                    "CreatedByUserId",
                    "IsActive",
                    "IsDeleted",
                    "Name",
                    "UpdatedAt",
                    "UpdatedByUserId"
                },
                new object[]
                {
                    new Guid("aaaee241-3937-42fb-859c-6a76d7e5e3c1"),
                    "productionByproducts",
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                    true,
                    false,
                    "Produção - Subprodutos",
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null
                });
        }
    }
}
