/*
 * Each instance owns a SQLite file under a unique temp name and migrates it in the constructor,
 * either fully or up to a named migration. All contexts share one options object, and the raw SQL
 * helpers open their own context per call. Dispose deletes the file.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Tests.Database;

/// <summary>A temp SQLite file migrated as the server does it, or only up to <c>target</c>.</summary>
public sealed class MigratedSqlite : IDisposable
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"tests-{Guid.NewGuid():N}.db");

    public MigratedSqlite(string? target = null)
    {
        // Pooling is off, so a closed connection releases the file and Dispose can delete it.
        Options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite($"Data Source={_path};Pooling=False", b => b.MigrationsAssembly("Migrations.Sqlite")).Options;
        using var context = NewContext();
        // A target migration stops there, so a test can insert old-shape rows and then call
        // Migrate to apply the rest.
        if (target == null) context.Database.Migrate();
        else context.GetService<IMigrator>().Migrate(target);
    }

    public DbContextOptions<AppDbContext> Options { get; }

    public AppDbContext NewContext() => new(Options);

    public void Migrate() { using var context = NewContext(); context.Database.Migrate(); }

    /// <summary>Runs a query whose values are given as $0, $1, ….</summary>
    public List<object?[]> Query(string sql, params object[] values)
    {
        using var context = NewContext();
        var connection = context.Database.GetDbConnection();
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            var parameter = command.CreateParameter();
            (parameter.ParameterName, parameter.Value) = ("$" + i, values[i]);
            command.Parameters.Add(parameter);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            var row = new object?[reader.FieldCount];
            // Database nulls arrive as DBNull.Value, not null.
            reader.GetValues(row!);
            rows.Add(row);
        }
        return rows;
    }

    /// <summary>Runs SQL whose values are given as {0}, {1}, ….</summary>
    public void Execute(string sql, params object[] values) { using var context = NewContext(); context.Database.ExecuteSqlRaw(sql, values); }

    public void Dispose() => File.Delete(_path);
}
