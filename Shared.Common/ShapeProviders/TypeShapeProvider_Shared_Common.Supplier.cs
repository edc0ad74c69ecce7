/*
 * Builds a cached object shape for Supplier whose property and constructor shapes come from
 * factory delegates, and a constructor shape for PerfTrace.Entry that creates instances through
 * its parameterless constructor and finds that constructor by reflection only when asked.
 */
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using System.Reflection;
using Shared.Common.Entities;
using Shared.Common.Diagnostics;

namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    public ITypeShape<Supplier> Supplier
    {
        // Returns the cached field when set; only when it is null is a new shape built and handed,
        // with a reference to that field, to __Init_Singleton.
        get => __Supplier ?? this.__Init_Singleton(ref __Supplier, __Create_Supplier());
    }
    private ITypeShape<Supplier> __Create_Supplier() => new SourceGenObjectTypeShape<Supplier>
    {
        Provider = this,
        PropertiesFactory = __CreateProperties_Supplier,
        ConstructorFactory = __CreateConstructor_Supplier,
    };

    /// <summary>
    /// The reflection lookup takes an empty parameter-type array, so it matches only the
    /// parameterless instance constructor, public or not.
    /// </summary>
    private IConstructorShape __CreateConstructor_Entry() => new SourceGenConstructorShape<PerfTrace.Entry, EmptyArgumentState>
    {
        DeclaringType = (IObjectTypeShape<PerfTrace.Entry>)Entry,
        DefaultConstructor = static () => new PerfTrace.Entry(),
        MethodBaseFactory = static () => typeof(PerfTrace.Entry).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, [], null),
        IsPublic = true,
    };
}
