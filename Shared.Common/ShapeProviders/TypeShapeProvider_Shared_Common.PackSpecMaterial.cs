using System;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Shape for the parameterless constructor, so it uses EmptyArgumentState. The lookup includes
    /// NonPublic, so it finds the constructor at any visibility.
    /// </summary>
    private IConstructorShape __CreateConstructor_CustomerFilter() => new SourceGenConstructorShape<global::Shared.Common.Filters.CustomerFilter, EmptyArgumentState>
    {
        DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.CustomerFilter>)CustomerFilter,
        DefaultConstructor = static () => new global::Shared.Common.Filters.CustomerFilter(),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.CustomerFilter).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
        IsPublic = true,
    };
    /// <summary>
    /// The first read builds the shape. Once __PackSpecMaterial is set, the ?? returns it without
    /// building again.
    /// </summary>
    public ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> PackSpecMaterial => __PackSpecMaterial ?? __Init_Singleton<ITypeShape<global::Shared.Common.Entities.PackSpecMaterial>>(ref __PackSpecMaterial, __Create_PackSpecMaterial());

    private ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> __Create_PackSpecMaterial()
    {
        return new SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>
        {
            // Method groups, not calls, so properties and the constructor are built only when
            // asked for.
            PropertiesFactory = __CreateProperties_PackSpecMaterial,
            ConstructorFactory = __CreateConstructor_PackSpecMaterial,
            Provider = this,
        };
    }
}
