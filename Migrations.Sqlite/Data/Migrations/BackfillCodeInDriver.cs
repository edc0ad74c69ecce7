/*
 * Fills in missing driver codes by copying, for each driver, the code of the employee with the
 * same Id, applied as an EF Core migration step.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251107112340_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Drivers with no matching employee stay NULL, and rows that already have a Code are
            // left unchanged.
            migrationBuilder.Sql(@"
        UPDATE Drivers
        SET Code = (
            SELECT e.Code
            FROM Employees AS e
            WHERE e.Id = Drivers.Id
        )
        WHERE Code IS NULL;
    ");
        }
    }
}
