/*
 * Entity Framework Core migration that raises the Code column limit on Terminals from 10 to 50
 * characters. Up does the change, and BuildTargetModel hands the model description to a shared
 * helper.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
namespace Migrations.Sqlite.Data.Migrations {
  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using Microsoft.EntityFrameworkCore.Metadata;
  using Microsoft.EntityFrameworkCore.Migrations;
  using Shared.Data.DbContexts;

  /// <inheritdoc />
  [DbContext(typeof(AppDbContext))]
  [Migration("20251015093000_FixCodeMaxLengthInTerminal")]
  public partial class FixCodeMaxLengthInTerminal : Migration {

    public FixCodeMaxLengthInTerminal() {
    }

    /// <summary>Terminal codes were limited to 10 characters; they take 50. SQLite rebuilds the table.</summary>
    protected override void Up(MigrationBuilder migrationBuilder) {
      // The old type and old length describe the column as it was, and nullable stays false so
      // Code remains required.
      migrationBuilder.AlterColumn<string>(
          name: "Code",
          table: "Terminals",
          type: "TEXT",
          maxLength: 50,
          nullable: false,
          oldClrType: typeof(string),
          oldType: "TEXT",
          oldMaxLength: 10);
    }

    /// <summary>
    /// The target model is built from the Terminals table definition held by InitialCreate.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder) =>
        Shared.DB.Util.MigrationTables.Model(modelBuilder, InitialCreate.TerminalsTable);
  }
}
