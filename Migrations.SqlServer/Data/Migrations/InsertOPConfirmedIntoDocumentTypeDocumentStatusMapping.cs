/*
 * Seed rows of DocumentTypeDocumentStatusMappings are changed in three steps, run in order when
 * the migration is applied: one existing row's SortOrder is set to 6, another row's IsFinal flag
 * is cleared, and a new row is inserted with IsFinal true and SortOrder 5.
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
    [Migration("20250912044856_InsertOPConfirmedIntoDocumentTypeDocumentStatusMapping")]
    public partial class InsertOPConfirmedIntoDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SortOrder goes to 6 for this row, leaving 5 to the row inserted below.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("81562262-1746-4776-b21b-b28d642b1630"),
                column: "SortOrder",
                value: 6);

            // This row stops being final, while the inserted row is marked final.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"),
                column: "IsFinal",
                value: false);

            // Values map by position to the columns, so AllowEdit is false, CanBeCanceled and
            // CanBeSelected are true, IsFinal is true, MovesStockIn and MovesStockOut are true,
            // and SortOrder is 5. CreatedAt and UpdatedAt are DateTime.MinValue, and both user IDs
            // are null.
            migrationBuilder.InsertData(
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "Id", "AllowEdit", "CanBeCanceled", "CanBeSelected", "CreatedAt", "CreatedByUserId", "DocumentStatusId", "DocumentTypeId", "IsDeleted", "IsFinal", "IsInitial", "MovesIncoming", "MovesOutgoing", "MovesStockIn", "MovesStockOut", "SortOrder", "UpdatedAt", "UpdatedByUserId" },
                values: new object[] { new Guid("18a1cff6-e3b8-4c9d-a475-d2ceb0ee4062"), false, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, true, false, false, false, true, true, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });
        }
    }
}
