/*
 * Applied through Entity Framework Core against AppDbContext, this migration reorders two existing
 * rows of DocumentTypeDocumentStatusMappings and then inserts one new mapping row that links a
 * status id to a document type id at SortOrder 3.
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
    [Migration("20250805143753_AddINProgressToOPDocumentTypeMappings")]
    public partial class AddINProgressToOPDocumentTypeMappings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Moving this row to 5 and the next one to 4 puts both after the new row's SortOrder
            // 3.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("81562262-1746-4776-b21b-b28d642b1630"),
                column: "SortOrder",
                value: 5);

            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"),
                column: "SortOrder",
                value: 4);

            // The new mapping allows editing, cancelling and selection. It is neither initial nor
            // final and moves no incoming, outgoing or stock quantities. Its timestamps are
            // DateTime's minimum value and its user ids are null.
            migrationBuilder.InsertData(
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "Id", "AllowEdit", "CanBeCanceled", "CanBeSelected", "CreatedAt", "CreatedByUserId", "DocumentStatusId", "DocumentTypeId", "IsDeleted", "IsFinal", "IsInitial", "MovesIncoming", "MovesOutgoing", "MovesStockIn", "MovesStockOut", "SortOrder", "UpdatedAt", "UpdatedByUserId" },
                values: new object[] { new Guid("9cbf5303-331c-48de-9a58-9d6789ed8746"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, false, false, false, false, false, false, 3, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });
        }
    }
}
