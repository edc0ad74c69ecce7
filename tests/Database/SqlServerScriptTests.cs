/*
 * Builds the SQL Server context only to list migrations and generate the full migration script,
 * then checks that the script holds one part per migration, each closed by its own history insert
 * and holding statements of its own, plus a few expected statements.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Tests.Database;

public class SqlServerScriptTests
{
    [Fact]
    public void The_script_holds_every_migration_with_its_statements()
    {
        using var context = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlServer("Server=none;Database=none;Trusted_Connection=True", b => b.MigrationsAssembly("Migrations.SqlServer")).Options);
        var migrations = context.Database.GetMigrations().ToList();
        // Counts every Migration subclass in the migrations assembly, so a class that EF does not
        // discover fails here.
        Assert.Equal(typeof(Migrations.SqlServer.Data.Migrations.RemoveLotFromProductionRun).Assembly.GetTypes().Count(t => t.IsSubclassOf(typeof(Migration))), migrations.Count);

        var script = context.GetService<IMigrator>().GenerateScript();

        // Each migration's part ends with its history row; the part must hold statements of its own.
        var parts = script.Split("INSERT INTO [__EFMigrationsHistory]");
        // Splitting on the history insert yields one piece more than there are inserts: with 3
        // migrations, 4 parts.
        Assert.Equal(migrations.Count + 1, parts.Length);
        for (var i = 0; i < migrations.Count; i++)
        {
            // Part i+1 opens with the rest of migration i's history insert, which fixes the ids to
            // GetMigrations' order; line endings are normalised first.
            Assert.StartsWith($" ([MigrationId], [ProductVersion])\nVALUES (N'{migrations[i]}'", parts[i + 1].ReplaceLineEndings("\n"));
            // Text after the part's last BEGIN TRANSACTION must not be blank; the migration id is
            // the failure message.
            Assert.False(string.IsNullOrWhiteSpace(parts[i].Split("BEGIN TRANSACTION;")[^1]), migrations[i]);
        }
        Assert.Contains("ALTER TABLE [EggGraders] DROP COLUMN [VirtualLocationId]", script);
        Assert.Contains("ALTER TABLE [ProductionRuns] DROP COLUMN [LotId]", script);
        Assert.Contains("CREATE INDEX [IX_DocumentLines_OriginDocumentId]", script);
        Assert.Contains("BRKGE_LOSS", script);
    }
}
