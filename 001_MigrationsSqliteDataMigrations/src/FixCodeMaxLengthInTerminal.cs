#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
namespace Migrations.Sqlite.Data.Migrations {
  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using Microsoft.EntityFrameworkCore.Metadata;
  using Microsoft.EntityFrameworkCore.Migrations;
  using Shared.Data.DbContexts;

  /// <inheritdoc />
  public partial class FixCodeMaxLengthInTerminal : Migration {

    /// <summary>
    /// EF Core creates migrations through a public parameterless constructor, so this one must stay
    /// public and take no arguments.
    /// </summary>
    public FixCodeMaxLengthInTerminal() {
    }
  }
}
