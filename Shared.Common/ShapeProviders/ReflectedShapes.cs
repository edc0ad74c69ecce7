/*
 * Turns PolyType reflection shapes into SourceGen shape objects through a visitor. Get asks the
 * reflection provider for a type's shape, visits it and caches the copy per type. Each Visit
 * method builds the matching SourceGen shape with owner as its provider and takes getters, setters
 * and constructors from the reflected shape. Nested types go through Resolve, which asks the
 * listed lookup first and falls back to Get. Object members are built lazily through factories, so
 * a type that refers to itself does not recurse while it is being copied.
 */
using System.Collections.Concurrent;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.ReflectionProvider;
using PolyType.SourceGenModel;

namespace Shared.Common.ShapeProviders;

/// <summary>
/// Copies the shapes of PolyType's reflection provider into source-generated shape objects owned
/// by <paramref name="owner"/>, so that a whole type graph answers to that one provider, as
/// Nerdbank.MessagePack requires. A nested type takes the owner's own shape where it lists one.
/// </summary>
internal sealed class ReflectedShapes(ITypeShapeProvider owner, Func<Type, ITypeShape?> listed) : TypeShapeVisitor
{
    /// <summary>
    /// Holds one copy per type. Under a race, GetOrAdd may build a copy more than once, but only
    /// one is stored and returned to every caller.
    /// </summary>
    private readonly ConcurrentDictionary<Type, ITypeShape> _shapes = new();

    public ITypeShape Get(Type type) =>
        _shapes.GetOrAdd(type, t => (ITypeShape)ReflectionTypeShapeProvider.Default.GetTypeShape(t)!.Accept(this)!);

    public ITypeShape<T> Get<T>() => (ITypeShape<T>)Get(typeof(T));

    /// <summary>The members of <typeparamref name="T"/> as the reflection provider sees them, declared by <paramref name="declaringType"/>.</summary>
    public IPropertyShape[] PropertiesOf<T>(IObjectTypeShape<T> declaringType) =>
        Reflected(typeof(T)).Properties.Select(p => (IPropertyShape)p.Accept(this, declaringType)!).ToArray();

    /// <summary>
    /// When the reflected shape has no constructor, ?. yields null and the method returns null.
    /// </summary>
    public IConstructorShape ConstructorOf<T>(IObjectTypeShape<T> declaringType) =>
        (IConstructorShape)Reflected(typeof(T)).Constructor?.Accept(this, declaringType)!;

    /// <summary>
    /// The cast holds only for types that the reflection provider shapes as objects, so
    /// PropertiesOf and ConstructorOf suit object types alone.
    /// </summary>
    private static IObjectTypeShape Reflected(Type type) => (IObjectTypeShape)ReflectionTypeShapeProvider.Default.GetTypeShape(type)!;

    /// <summary>
    /// For example, with the Shared_Common provider as owner, a string member resolves to that
    /// provider's String entry, and a type its lookup answers null for gets this visitor's own
    /// cached copy.
    /// </summary>
    private ITypeShape<T> Resolve<T>() => (ITypeShape<T>)(listed(typeof(T)) ?? Get(typeof(T)));

    public override object? VisitObject<T>(IObjectTypeShape<T> shape, object? state = null)
    {
        // copy is declared before it is built so that both factories can capture it. The factories
        // run only when properties or the constructor are first requested, and by then the copy is
        // complete.
        SourceGenObjectTypeShape<T> copy = null!;
        copy = new SourceGenObjectTypeShape<T>
        {
            Provider = owner,
            IsRecordType = shape.IsRecordType,
            IsTupleType = shape.IsTupleType,
            PropertiesFactory = () => PropertiesOf(copy),
            ConstructorFactory = () => ConstructorOf(copy),
        };
        return copy;
    }

    /// <summary>
    /// The getter and setter are taken only when the reflected property has them, and state must be
    /// the declaring object shape, as PropertiesOf passes it.
    /// </summary>
    public override object? VisitProperty<TDeclaringType, TPropertyType>(IPropertyShape<TDeclaringType, TPropertyType> property, object? state = null) =>
        new SourceGenPropertyShape<TDeclaringType, TPropertyType>
        {
            Position = property.Position,
            Name = property.Name,
            DeclaringType = (IObjectTypeShape<TDeclaringType>)state!,
            PropertyType = Resolve<TPropertyType>(),
            Getter = property.HasGetter ? property.GetGetter() : null,
            Setter = property.HasSetter ? property.GetSetter() : null,
            MemberInfoFactory = () => property.MemberInfo!,
            IsGetterPublic = property.IsGetterPublic,
            IsSetterPublic = property.IsSetterPublic,
            IsGetterNonNullable = property.IsGetterNonNullable,
            IsSetterNonNullable = property.IsSetterNonNullable,
            IsField = property.IsField,
        };

    /// <summary>
    /// With no parameters, only the default constructor delegate is taken; otherwise the
    /// argument-state and parameterized delegates are taken and the default is left null.
    /// </summary>
    public override object? VisitConstructor<TDeclaringType, TArgumentState>(IConstructorShape<TDeclaringType, TArgumentState> constructor, object? state = null)
    {
        bool isDefault = constructor.Parameters.Count == 0;
        return new SourceGenConstructorShape<TDeclaringType, TArgumentState>
        {
            DeclaringType = (IObjectTypeShape<TDeclaringType>)state!,
            IsPublic = constructor.IsPublic,
            MethodBaseFactory = () => constructor.MethodBase!,
            DefaultConstructor = isDefault ? constructor.GetDefaultConstructor() : null,
            ArgumentStateConstructor = isDefault ? null : constructor.GetArgumentStateConstructor(),
            ParameterizedConstructor = isDefault ? null : constructor.GetParameterizedConstructor(),
            ParametersFactory = () => constructor.Parameters.Select(p => (IParameterShape)p.Accept(this)!).ToArray(),
        };
    }

    /// <summary>
    /// DefaultValue is copied only when one exists, and reflection info falls back to MemberInfo
    /// when there is no ParameterInfo.
    /// </summary>
    public override object? VisitParameter<TArgumentState, TParameterType>(IParameterShape<TArgumentState, TParameterType> parameter, object? state = null) =>
        new SourceGenParameterShape<TArgumentState, TParameterType>
        {
            Position = parameter.Position,
            Name = parameter.Name,
            Kind = parameter.Kind,
            IsRequired = parameter.IsRequired,
            IsNonNullable = parameter.IsNonNullable,
            IsPublic = parameter.IsPublic,
            ParameterType = Resolve<TParameterType>(),
            Getter = parameter.GetGetter(),
            Setter = parameter.GetSetter(),
            HasDefaultValue = parameter.HasDefaultValue,
            DefaultValue = parameter.HasDefaultValue ? parameter.DefaultValue : default,
            ReflectionInfoFactory = () => (ICustomAttributeProvider?)parameter.ParameterInfo ?? parameter.MemberInfo!,
        };

    public override object? VisitEnum<TEnum, TUnderlying>(IEnumTypeShape<TEnum, TUnderlying> shape, object? state = null) =>
        new SourceGenEnumTypeShape<TEnum, TUnderlying>
        {
            Provider = owner,
            UnderlyingTypeFactory = Resolve<TUnderlying>,
            Members = shape.Members,
            IsFlags = shape.IsFlags,
        };

    /// <summary>
    /// Element types, like enum underlying types above, are resolved through Resolve only when the
    /// factory is first called.
    /// </summary>
    public override object? VisitOptional<TOptional, TElement>(IOptionalTypeShape<TOptional, TElement> shape, object? state = null) =>
        new SourceGenOptionalTypeShape<TOptional, TElement>
        {
            Provider = owner,
            ElementTypeFactory = Resolve<TElement>,
            NoneConstructor = shape.GetNoneConstructor(),
            SomeConstructor = shape.GetSomeConstructor(),
            Deconstructor = shape.GetDeconstructor(),
        };

    /// <summary>
    /// Only Mutable collections get a default constructor and appender, and only Parameterized ones
    /// get a parameterized constructor; any other strategy gets none of the three.
    /// </summary>
    public override object? VisitEnumerable<TEnumerable, TElement>(IEnumerableTypeShape<TEnumerable, TElement> shape, object? state = null) =>
        new SourceGenEnumerableTypeShape<TEnumerable, TElement>
        {
            Provider = owner,
            ElementTypeFactory = Resolve<TElement>,
            Rank = shape.Rank,
            IsAsyncEnumerable = shape.IsAsyncEnumerable,
            IsSetType = shape.IsSetType,
            GetEnumerable = shape.GetGetEnumerable(),
            SupportedComparer = shape.SupportedComparer,
            ConstructionStrategy = shape.ConstructionStrategy,
            DefaultConstructor = shape.ConstructionStrategy == CollectionConstructionStrategy.Mutable ? shape.GetDefaultConstructor() : null,
            Appender = shape.ConstructionStrategy == CollectionConstructionStrategy.Mutable ? shape.GetAppender() : null,
            ParameterizedConstructor = shape.ConstructionStrategy == CollectionConstructionStrategy.Parameterized ? shape.GetParameterizedConstructor() : null,
        };
}
