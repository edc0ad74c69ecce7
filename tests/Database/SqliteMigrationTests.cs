/*
 * Checks the SQLite migrations through MigratedSqlite, which supplies the database, a context
 * bound to it, raw Query and Execute, and Migrate. The first test compares the history table with
 * every migration class and each mapped entity's columns and nullability with its table, then
 * queries each matching set. The second checks that the reference rows the code looks up by id or
 * code are seeded. The last creates the database with a migration id, inserts rows shaped for that
 * schema, calls Migrate and checks where the data migrations moved those rows.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data.Migrations;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Tests.Database;

public class SqliteMigrationTests
{
    [Fact]
    public void Every_migration_applies_in_order_and_every_set_queries_with_the_models_columns()
    {
        using var db = new MigratedSqlite();
        using var context = db.NewContext();

        // Ids come from MigrationAttribute and are sorted ordinally, the order EF applies
        // migrations in, so history read in rowid order must match exactly.
        var declared = typeof(InitialCreate).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Migration)))
            .Select(t => t.GetCustomAttribute<MigrationAttribute>()?.Id).Order(StringComparer.Ordinal).ToList();
        Assert.Equal(declared, db.Query("SELECT MigrationId FROM __EFMigrationsHistory ORDER BY rowid").Select(r => (string?)r[0]));

        // Renders a column set as sorted names with ? after nullable ones, e.g. "Id, Name?", so
        // model and table compare as one string and the failure message shows both.
        static string Columns(IEnumerable<(string Name, bool NotNull)> cs) =>
            string.Join(", ", cs.OrderBy(c => c.Name, StringComparer.Ordinal).Select(c => c.Name + (c.NotNull ? "" : "?")));
        var mismatches = new List<string>();
        foreach (var entity in context.Model.GetEntityTypes())
        {
            var table = entity.GetTableName();
            var model = Columns(entity.GetProperties().Select(p => (p.GetColumnName(), !p.IsNullable)));
            var file = Columns(db.Query("SELECT name, \"notnull\" FROM pragma_table_info($0)", table!).Select(r => ((string)r[0]!, (long)r[1]! == 1)));
            // Only a table whose columns match is queried: the parameterless DbContext.Set<T>() is
            // built by reflection for the entity's CLR type and enumerated, so a mapping that
            // cannot be read throws.
            if (model != file) mismatches.Add($"{table}: model [{model}] file [{file}]");
            else _ = ((IQueryable<object>)typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes)!
                .MakeGenericMethod(entity.ClrType).Invoke(context, null)!).ToList();
        }
        // Mismatches are collected rather than asserted one at a time, so one run lists every
        // differing table.
        Assert.True(mismatches.Count == 0, string.Join("\n", mismatches));
    }

    [Fact]
    public void The_reference_rows_that_code_looks_up_exist()
    {
        using var db = new MigratedSqlite();
        using var context = db.NewContext();

        Assert.Equal("open", context.DocumentStatuses.Single(s => s.Id == DocumentStatus.OpenId).Code);
        Assert.Equal("draft", context.DocumentStatuses.Single(s => s.Id == DocumentStatus.DraftId).Code);
        var types = context.DocumentTypes.Include(t => t.DocumentTypeDocumentStatusMappings).ToDictionary(t => t.Code);
        Assert.Equal(OperationType.Incoming, types["RM"].OperationType);
        Assert.Equal(OperationType.Outgoing, types["EX"].OperationType);
        Assert.Equal(OperationType.External, types["GT"].OperationType);
        Assert.Equal(OperationType.Outgoing, types["EC"].OperationType);
        // Every document type must map the open status with AllowEdit set.
        Assert.All(types.Values, t => Assert.Contains(t.DocumentTypeDocumentStatusMappings, m => m.DocumentStatusId == DocumentStatus.OpenId && m.AllowEdit));
        Assert.Contains(context.TerminalTypes, t => t.Code == "handheld");
        Assert.Contains(context.HandlingUnitTypes, t => t.Code == "pallet");
        Assert.Contains(context.StockTrackingTypes, t => t.Code == "lot");
        Assert.Equal(["packagedegg", "rawegg"], context.ProductTypes.Select(t => t.Code).Order().ToList());
        Assert.True(context.Locations.Single(l => l.Id == Location.InTransitId).IsVirtual);
    }

    [Fact]
    public void Data_migrations_carry_the_existing_rows_over()
    {
        using var db = new MigratedSqlite("20250603120009_PackSpecWarehouses");
        var open = DocumentStatus.OpenId.ToString().ToUpperInvariant();
        // EF Core's SQLite provider stores GUIDs as upper-case text, so the open status id is
        // passed in upper case to match what the migration copies.
        db.Execute("""
            INSERT INTO PackSpecs (Id) VALUES ('P0000000-0000-0000-0000-000000000001');
            INSERT INTO PackSpecMaterials (Id, LevelNumber, PackSpecId) VALUES
              ('M1', 1, 'P0000000-0000-0000-0000-000000000001'), ('M2', 1, 'P0000000-0000-0000-0000-000000000001'),
              ('M3', 2, 'P0000000-0000-0000-0000-000000000001');
            INSERT INTO Documents (Id, Barcode, CreatedAt, Date, IsDeleted, DocumentStatusId) VALUES ('D1', 'RM1', '2025-05-01 10:00:00', '2025-05-02 00:00:00', 0, {0});
            INSERT INTO EggGraders (Id, Name) VALUES ('G1', 'Calibradora 1');
            INSERT INTO Terminals (Id, Code, Name) VALUES ('T1', 'PDA1', 'Terminal 1');
            """, open);

        db.Migrate();

        // The three materials keep their level numbers through the new PackSpecLevels rows; the
        // two at level 1 share one level, which the count of 2 below confirms.
        Assert.Equal([["M1", 1L], ["M2", 1L], ["M3", 2L]],
            db.Query("SELECT m.Id, l.LevelNumber FROM PackSpecMaterials m JOIN PackSpecLevels l ON l.Id = m.PackSpecLevelId ORDER BY m.Id"));
        Assert.Equal(2L, db.Query("SELECT count(*) FROM PackSpecLevels WHERE PackSpecId = 'P0000000-0000-0000-0000-000000000001'")[0][0]);
        // The document's status becomes one status change whose Date is the document's CreatedAt,
        // not its Date.
        Assert.Equal([["D1", open, "2025-05-01 10:00:00"]], db.Query("SELECT DocumentId, DocumentStatusId, Date FROM DocumentStatusChanges"));
        // The grader gets a virtual location carrying its name.
        Assert.Equal([["Calibradora 1", 1L]], db.Query("SELECT l.Name, l.IsVirtual FROM EggGraders g JOIN Locations l ON l.Id = g.VirtualLocationId"));
        // Terminal code and name survive the migration unchanged.
        Assert.Equal([["PDA1", "Terminal 1"]], db.Query("SELECT Code, Name FROM Terminals"));
    }
}
