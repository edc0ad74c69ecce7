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
}
