/*
 * Parse turns each compact table spec into a name and its typed columns. Model registers those
 * tables as entities on a ModelBuilder, and Create emits create-table, foreign key and index
 * operations on a MigrationBuilder. Both derive their constraint names from the same PK_{table},
 * FK_{table}_{principal}_{column} and IX_{table}_{column} patterns, so a target model and the
 * migration that builds it agree. Column types are limited to the names in the Types map.
 */
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

namespace Shared.DB.Util;

/// <summary>
/// Tables written as "Name: Id Guid, Code string(20), Note string?, TypeId Guid? > Types", used for
/// the target models of migrations (BuildTargetModel) and to create tables. Every table has the
/// key Id; "> Table" makes a foreign key to that table's Id with an index.
/// </summary>
public static partial class MigrationTables
{
    /// <summary>
    /// MaxLength is null when the spec has no "(n)", and Principal is null without "&gt; Table".
    /// </summary>
    private record Column(string Name, Type Type, bool Nullable, int? MaxLength, string? Principal);

    /// <summary>
    /// A type name not listed here fails the dictionary lookup in Parse with a
    /// KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<string, Type> Types = new()
    {
        ["Guid"] = typeof(Guid), ["string"] = typeof(string), ["bool"] = typeof(bool), ["int"] = typeof(int),
        ["decimal"] = typeof(decimal), ["DateTime"] = typeof(DateTime),
    };

    /// <summary>
    /// "TypeId Guid? &gt; Types" gives name TypeId, type Guid, nullable, no length, principal
    /// Types; "?" must precede "(n)", as in "Note string?(200)".
    /// </summary>
    [GeneratedRegex(@"^(\w+) (\w+)(\?)?(?:\((\d+)\))?(?: > (\w+))?$")]
    private static partial Regex ColumnPattern();

    private static (string Table, List<Column> Columns) Parse(string table)
    {
        // Only the first colon splits, so the spec must contain one, and the column list may not.
        var parts = table.Split(':', 2);
        var columns = parts[1].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(c =>
        {
            var m = ColumnPattern().Match(c);
            // A column that doesn't fit the pattern throws, naming the table and the column text.
            if (!m.Success) throw new FormatException($"{parts[0]}: {c}");
            return new Column(m.Groups[1].Value, Types[m.Groups[2].Value], m.Groups[3].Success,
                m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : null, m.Groups[5].Success ? m.Groups[5].Value : null);
        }).ToList();
        return (parts[0].Trim(), columns);
    }

    /// <summary>
    /// Required keys cascade on delete and nullable keys take no action, matching the Cascade and
    /// ClientSetNull that Model gives EF.
    /// </summary>
    private static ReferentialAction OnDelete(Column c) => c.Nullable ? ReferentialAction.NoAction : ReferentialAction.Cascade;

    public static void Model(ModelBuilder modelBuilder, params string[] tables)
    {
        var parsed = tables.Select(Parse).ToList();
        // A principal named in a column but not among these tables gets a bare entity with only an
        // Id key, so the relationship has a target.
        foreach (var principal in parsed.SelectMany(t => t.Columns).Select(c => c.Principal).OfType<string>().Distinct()
                     .Where(p => parsed.All(t => t.Table != p)))
            modelBuilder.Entity(principal, b => { b.Property<Guid>("Id"); b.HasKey("Id"); b.ToTable(principal); });

        foreach (var (table, columns) in parsed)
            modelBuilder.Entity(table, b =>
            {
                b.ToTable(table);
                foreach (var c in columns)
                {
                    // Nullable value types become Nullable<T>; a string stays string and takes its
                    // nullability from IsRequired alone.
                    var type = c.Nullable && c.Type.IsValueType ? typeof(Nullable<>).MakeGenericType(c.Type) : c.Type;
                    var p = b.Property(type, c.Name).IsRequired(!c.Nullable);
                    if (c.MaxLength.HasValue) p.HasMaxLength(c.MaxLength.Value);
                }
                // The key is always Id, so every spec must declare an Id column.
                b.HasKey("Id").HasName($"PK_{table}");
                foreach (var c in columns.Where(c => c.Principal != null))
                {
                    // The relationship has no navigation on either side, only the foreign key
                    // property.
                    b.HasOne(c.Principal!, null).WithMany().HasForeignKey(c.Name).IsRequired(!c.Nullable)
                        .HasConstraintName($"FK_{table}_{c.Principal}_{c.Name}")
                        .OnDelete(c.Nullable ? DeleteBehavior.ClientSetNull : DeleteBehavior.Cascade);
                    b.HasIndex(c.Name).HasDatabaseName($"IX_{table}_{c.Name}");
                }
            });
    }

    public static void Create(MigrationBuilder migrationBuilder, params string[] tables)
    {
        foreach (var (table, columns) in tables.Select(Parse))
        {
            var create = new CreateTableOperation
            {
                Name = table,
                PrimaryKey = new AddPrimaryKeyOperation { Name = $"PK_{table}", Table = table, Columns = ["Id"] },
            };
            foreach (var c in columns)
                create.Columns.Add(new AddColumnOperation
                {
                    Name = c.Name, Table = table, ClrType = c.Type, IsNullable = c.Nullable, MaxLength = c.MaxLength,
                    // Rows inserted by SQL name only some columns; the others take the type's default.
                    DefaultValue = c.Nullable || c.Type == typeof(Guid) ? null : c.Type == typeof(string) ? "" : Activator.CreateInstance(c.Type),
                });
            foreach (var c in columns.Where(c => c.Principal != null))
                create.ForeignKeys.Add(new AddForeignKeyOperation
                {
                    Name = $"FK_{table}_{c.Principal}_{c.Name}", Table = table, Columns = [c.Name],
                    PrincipalTable = c.Principal, PrincipalColumns = ["Id"], OnDelete = OnDelete(c),
                });
            // The table operation is added before its indexes, so each index is created on a table
            // that already exists.
            migrationBuilder.Operations.Add(create);
            foreach (var c in columns.Where(c => c.Principal != null))
                migrationBuilder.CreateIndex($"IX_{table}_{c.Name}", table, c.Name);
        }
    }
}
