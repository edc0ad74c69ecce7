/*
 * Round-trips entities through the shared MessagePack serializer using two generated PolyType
 * shape providers, checking values, shared references and back-references, and a twelve-parameter
 * constructor shape. The last test goes through ServiceSerializer with a type neither provider
 * lists and a date of unspecified kind.
 */
using Nerdbank.MessagePack;
using PolyType;
using PolyType.SourceGenerator;
using Shared.Common.Entities;
using Shared.Common.Util;
using Shared.Common.ValueObjects;

namespace Tests.Serialization;

public class ShapeProviderTests
{
    private static readonly MessagePackSerializer Serializer = ServiceSerializer.Serializer;

    private static T RoundTrip<T>(ITypeShapeProvider provider, T value)
    {
        // A provider with no shape for T fails with a message naming both, rather than a null
        // reference later.
        var shape = provider.GetTypeShape(typeof(T)) ?? throw new Xunit.Sdk.XunitException($"{provider} lists no {typeof(T)}");
        return (T)Serializer.DeserializeObject(Serializer.SerializeObject(value, shape), shape)!;
    }

    /// <summary>
    /// Both lines share one Product and point back to their Document, so the graph holds a cycle
    /// and a shared node.
    /// </summary>
    private static Document DocumentWithLines()
    {
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos L", UOM = new UOM { Name = "dz", Factor = 12m } };
        var document = new Document { Id = Guid.NewGuid(), Barcode = "RM-1", Date = new DateTime(2026, 1, 2, 0, 0, 0, DateTimeKind.Utc) };
        document.DocumentLines =
        [
            new DocumentLine { LineNumber = 1, Quantity = 10m, Product = product, Document = document },
            new DocumentLine { LineNumber = 2, Quantity = 5m, Product = product, Document = document },
        ];
        return document;
    }

    /// <summary>
    /// Providers are passed as names so each theory case shows as a string; Provider maps "QR" to
    /// its provider and any other name to Shared_Common.
    /// </summary>
    public static TheoryData<string> Providers => new() { "Shared_Common", "QR" };

    private static ITypeShapeProvider Provider(string name) =>
        name == "QR" ? TypeShapeProvider_QR.Default : TypeShapeProvider_Shared_Common.Default;

    [Theory]
    [MemberData(nameof(Providers))]
    public void Document_with_lines_round_trips_keeping_its_references(string provider)
    {
        var copy = RoundTrip(Provider(provider), DocumentWithLines());

        Assert.Equal("RM-1", copy.Barcode);
        Assert.Equal([1, 2], copy.DocumentLines!.Select(l => l.LineNumber));
        Assert.Equal([10m, 5m], copy.DocumentLines!.Select(l => l.Quantity));
        // Same, not Equal: references must be preserved, restoring the cycle and the shared
        // product rather than copies.
        Assert.Same(copy, copy.DocumentLines![0].Document);
        Assert.Same(copy.DocumentLines[0].Product, copy.DocumentLines[1].Product);
        Assert.Equal(12m, copy.DocumentLines[0].Product!.UOM.Factor);
    }

    [Fact]
    public void StockLevel_round_trips()
    {
        var level = new StockLevel
        {
            Product = new Product { Name = "Ovos L", UOM = new UOM { Factor = 1m } },
            UOM = new UOM { Name = "dz", Factor = 12m },
            BaseUOM = new UOM { Name = "un", Factor = 1m },
            Location = new Location { Name = "Armazém" },
            Quantity = 7m, Available = 4m, UOMFactor = 12m, BaseQuantity = 84m,
        };

        var copy = RoundTrip(TypeShapeProvider_Shared_Common.Default, level);

        // BaseQuantity 84 equals 7 × 12, but the test only checks that each value is carried over,
        // not derived.
        Assert.Equal((7m, 4m, 12m, 84m), (copy.Quantity, copy.Available, copy.UOMFactor, copy.BaseQuantity));
        Assert.Equal("Armazém", copy.Location!.Name);
        Assert.Equal("Ovos L", copy.Product!.Name);
        Assert.Equal("dz", copy.UOM!.Name);
        // The constructor shape names the twelve-argument constructor that it calls.
        var constructor = ((PolyType.Abstractions.IObjectTypeShape)TypeShapeProvider_Shared_Common.Default.GetTypeShape(typeof(StockLevel))!).Constructor!;
        Assert.Equal(12, constructor.MethodBase!.GetParameters().Length);
    }

    [Fact]
    public void Service_calls_serialize_unlisted_types_and_dates_read_from_the_database()
    {
        // A filter and a string array are in neither provider; EF reads SQLite dates with no kind.
        var includes = (string[])ServiceSerializer.Deserialize(ServiceSerializer.Serialize(new[] { "DocumentLines" }, typeof(string[])), typeof(string[]))!;
        var document = new Document { CreatedAt = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Unspecified) };
        var copy = (Document)ServiceSerializer.Deserialize(ServiceSerializer.Serialize(document, typeof(Document)), typeof(Document))!;

        Assert.Equal(["DocumentLines"], includes);
        // DateTime equality ignores Kind, so this checks the ticks are unchanged, e.g. 05:06:07
        // not shifted by a UTC offset.
        Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), copy.CreatedAt);
    }
}
