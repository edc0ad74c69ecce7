using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006154118_BackfillEggGraderVirtualLocations")]
    public partial class BackfillEggGraderVirtualLocations : Migration
    {
        /// <summary>Each egg grader without a virtual location gets one, named after the grader.</summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The temp table fixes one new Guid per grader first, so the insert and the update
            // agree on it. Graders that already have a location are left alone.
            migrationBuilder.Sql($@"
        CREATE TEMP TABLE ef_grader_locations AS
        SELECT Id AS EggGraderId, {InitialCreate.NewGuidSql} AS LocationId, Name
        FROM EggGraders WHERE VirtualLocationId IS NULL;

        INSERT INTO Locations (Id, Name, IsVirtual)
        SELECT LocationId, Name, 1 FROM ef_grader_locations;

        UPDATE EggGraders
        SET VirtualLocationId = (SELECT LocationId FROM ef_grader_locations WHERE EggGraderId = EggGraders.Id)
        WHERE VirtualLocationId IS NULL;

        DROP TABLE ef_grader_locations;
    ");
        }
    }
}
