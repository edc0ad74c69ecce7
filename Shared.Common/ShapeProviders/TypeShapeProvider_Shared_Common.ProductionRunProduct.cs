using PolyType.Abstractions;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Shared.Common.Entities.ProductionRunProduct> __Create_ProductionRunProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>
            {
                PropertiesFactory = __CreateProperties_ProductionRunProduct,
                ConstructorFactory = __CreateConstructor_ProductionRunProduct,
                Provider = this,
            };
        }
    }
}
