#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Migration("20250801110900_BackfillDocumentStatusChanges")]
public partial class BackfillDocumentStatusChanges : Migration
{
    /// <summary>
    /// Parameterless constructor lets EF Core instantiate this migration when applying migrations
    /// in identifier order.
    /// </summary>
    public BackfillDocumentStatusChanges()
    {
    }

    /// <summary>
    /// Every document without a status change gets one for its current status, dated when the
    /// document was created.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.Sql($@"
        INSERT INTO DocumentStatusChanges (Id, DocumentId, DocumentStatusId, Date)
        SELECT {InitialCreate.NewGuidSql}, d.Id, d.DocumentStatusId, d.CreatedAt
        FROM Documents AS d
        WHERE d.DocumentStatusId IS NOT NULL
          AND NOT EXISTS (SELECT 1 FROM DocumentStatusChanges AS c WHERE c.DocumentId = d.Id);
    ");
    }
}
