using Nerdbank.MessagePack;
using PolyType;
using PolyType.ReflectionProvider;
using PolyType.SourceGenerator;

namespace Shared.Common.Util;

/// <summary>
/// Serializes the arguments and results of the service calls as MessagePack, taking each type's
/// shape from the generated providers and, for a type neither lists, from PolyType's reflection
/// provider.
/// </summary>
public static class ServiceSerializer
{
    internal static readonly MessagePackSerializer Serializer = new()
    {
        PreserveReferences = ReferencePreservationMode.AllowCycles,
        Converters = [new DateTimeConverter()],
    };

    public static ITypeShape GetShape(Type type) =>
        TypeShapeProvider_Shared_Common.Default.GetTypeShape(type)
        ?? TypeShapeProvider_QR.Default.GetTypeShape(type)
        ?? ReflectionTypeShapeProvider.Default.GetTypeShape(type)
        ?? throw new NotSupportedException($"No shape for {type}.");

    public static byte[] Serialize(object? value, Type type) => Serializer.SerializeObject(value, GetShape(type));

    public static object? Deserialize(byte[] data, Type type) => Serializer.DeserializeObject(data, GetShape(type));

    /// <summary>Sends a DateTime of unspecified kind (as EF reads them from SQLite) as UTC, which MessagePack requires.</summary>
    private sealed class DateTimeConverter : MessagePackConverter<DateTime>
    {
        public override DateTime Read(ref MessagePackReader reader, SerializationContext context) => reader.ReadDateTime();

        public override void Write(ref MessagePackWriter writer, in DateTime value, SerializationContext context) =>
            writer.Write(value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
    }
}
