#pragma warning disable SA1025, SA1111, SA1129, SA1201, SA1202, SA1204, SA1312
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using PolyType_SourceGenModel = global::PolyType.SourceGenModel;
    
    /// <summary>
    /// A generated TypeShape provider based on configuration in <see cref="global::PolyType.TypeShapeExtensionAttribute" />.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType_SourceGenModel::SourceGenTypeShapeProvider
    {
        private static PolyType_SourceGenModel::SourceGenAttributeInfo[] __AttributeFactory_RawStockLevel_HandlingUnitId()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.Text.Json.Serialization.JsonIgnoreAttribute()
                    {
                        Condition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition),
                    },
                    IsInherited = false,
                }
            };
        }
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_RawStockLevel_LotId()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.Text.Json.Serialization.JsonIgnoreAttribute()
                    {
                        Condition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition),
                    },
                    IsInherited = false,
                }
            };
        }
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_RawStockLevel_ProductionBatchId()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.Text.Json.Serialization.JsonIgnoreAttribute()
                    {
                        Condition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition),
                    },
                    IsInherited = false,
                }
            };
        }
    }
}
#pragma warning restore SA1025, SA1111, SA1129, SA1201, SA1202, SA1204, SA1312
