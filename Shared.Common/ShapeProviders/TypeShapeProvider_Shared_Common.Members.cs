/*
 * Provides PolyType shapes for StockMovement, for the types it uses and for a few filter and
 * diagnostic classes, mixing shapes written out here with copies from the reflection provider. The
 * constructor fills the entity and enum shapes eagerly through __Reflected, while the other shapes
 * are built on first read and stored once through __Init_Singleton. GetTypeShape maps a Type to
 * these members by its name text. ReflectedShapes calls back into GetTypeShape, so nested members
 * use this provider's entries wherever it lists them. StockMovement's constructor path carries its
 * members in a 29-item argument state and builds the object in __ConstructStockMovement.
 */
using Data.Entities.Enums;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.Diagnostics;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ShapeProviders;
using Shared.Common.ValueObjects;
using __StockMovementState = PolyType.SourceGenModel.SmallArgumentState<(System.Guid, System.Guid, System.Guid, System.Guid?, System.Guid, System.Guid?, System.Guid, System.Guid?, System.Guid?, System.Guid?, System.Guid?, System.DateTime, Data.Entities.Enums.StockMovementDirection, decimal, decimal, string, Data.Entities.Enums.StockStatus, decimal, decimal, Shared.Common.Entities.Document, Shared.Common.Entities.Product, Shared.Common.Entities.ProductPackaging, Shared.Common.Entities.Location, Shared.Common.Entities.Location, Shared.Common.Entities.UOM, Shared.Common.Entities.HandlingUnit, Shared.Common.Entities.Lot, Shared.Common.Entities.Lot, Shared.Common.Entities.ProductionBatch?)>;

namespace PolyType.SourceGenerator;

// The members that the generated parts of this provider reference but do not hold. Where no
// generated part describes a type's members, they are copied from PolyType's reflection provider
// (ReflectedShapes), so the shape follows the class as it is.
internal sealed partial class TypeShapeProvider_Shared_Common
{
    /// <summary>
    /// This is the only instance, since the constructor is private.
    /// </summary>
    public static TypeShapeProvider_Shared_Common Default { get; } = new();

    /// <summary>
    /// Only top-level copies are made here. Object members and enum underlying types are resolved
    /// later through lazy factories, and by then these members are assigned and GetTypeShape can
    /// return them.
    /// </summary>
    private TypeShapeProvider_Shared_Common()
    {
        Document = __Reflected<Document>();
        Lot = __Reflected<Lot>();
        ProductionBatch = __Reflected<ProductionBatch>();
        HandlingUnit = __Reflected<HandlingUnit>();
        Product = __Reflected<Product>();
        ProductPackaging = __Reflected<ProductPackaging>();
        UOM = __Reflected<UOM>();
        Location = __Reflected<Location>();
        // The two enum-named types go through the same visitor. If reflection shapes them as
        // enums, VisitEnum stores a lazy underlying-type factory, so nothing nested is resolved
        // here either.
        StockMovementDirection = __Reflected<StockMovementDirection>();
        StockStatus = __Reflected<StockStatus>();
        // Guid, DateTime and Decimal get bare object shapes that carry this provider and no
        // properties or constructor, not reflected copies.
        Guid = new SourceGenObjectTypeShape<global::System.Guid> { Provider = this };
        DateTime = new SourceGenObjectTypeShape<global::System.DateTime> { Provider = this };
        Decimal = new SourceGenObjectTypeShape<decimal> { Provider = this };
        // StockMovement's properties and constructor come from this class's own factories, which
        // run on first request rather than here.
        StockMovement = new SourceGenObjectTypeShape<StockMovement> { Provider = this, PropertiesFactory = __CreateProperties_StockMovement, ConstructorFactory = __CreateConstructor_StockMovement };
    }

    /// <summary>
    /// Stores value only while field is still null and returns whichever value ends up there.
    /// Trace: with field null, CompareExchange writes value and returns null, so ?? yields value.
    /// If another thread stored first, its instance is returned and this value is dropped. Either
    /// way every caller gets the same object.
    /// </summary>
    private T __Init_Singleton<T>(ref T? field, T value) where T : class =>
        global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;

    /// <summary>
    /// Created on first read with this as the owner and GetTypeShape as the lookup. Concurrent
    /// first reads may each build one, but __Init_Singleton keeps a single instance.
    /// </summary>
    private ReflectedShapes __Shapes => field ?? __Init_Singleton(ref field, new ReflectedShapes(this, GetTypeShape));

    /// <summary>
    /// A typed shortcut into the shared cache, used for the eager members in the constructor and
    /// for the lazy nullable and list members below.
    /// </summary>
    private ITypeShape<T> __Reflected<T>() => __Shapes.Get<T>();

    /// <summary>
    /// The keys are Type.ToString() text: nested types appear with '+' (PerfTrace+Entry), and
    /// generics appear with a backtick arity and bracketed arguments. A null type gives a null key,
    /// which falls to the discard, as does any unlisted type; ReflectedShapes then uses its own
    /// copy. For example, typeof(Guid?) yields System.Nullable`1[System.Guid] and so maps to
    /// Nullable_Guid.
    /// </summary>
    public override ITypeShape? GetTypeShape(global::System.Type type) => type?.ToString() switch
    {
        "Shared.Common.Entities.Document" => Document,
        "Shared.Common.Entities.Lot" => Lot,
        "Shared.Common.Entities.ProductionBatch" => ProductionBatch,
        "Shared.Common.Entities.HandlingUnit" => HandlingUnit,
        "Shared.Common.Entities.Product" => Product,
        "Shared.Common.Entities.ProductPackaging" => ProductPackaging,
        "Shared.Common.Entities.UOM" => UOM,
        "Shared.Common.Entities.Location" => Location,
        "Shared.Common.Entities.PackSpecMaterial" => PackSpecMaterial,
        "Shared.Common.Entities.Supplier" => Supplier,
        "Shared.Common.Entities.ProductionRunProduct" => ProductionRunProduct,
        "Shared.Common.ValueObjects.StockLevel" => StockLevel,
        "Shared.Common.Models.StockMovement" => StockMovement,
        "Shared.Common.Filters.InventoryFilter" => InventoryFilter,
        "Shared.Common.Filters.CustomerFilter" => CustomerFilter,
        "Shared.Common.Diagnostics.PerfTrace+Entry" => Entry,
        "Data.Entities.Enums.StockMovementDirection" => StockMovementDirection,
        "Data.Entities.Enums.StockStatus" => StockStatus,
        "System.Guid" => Guid,
        "System.DateTime" => DateTime,
        "System.Decimal" => Decimal,
        "System.String" => String,
        "System.Boolean" => Boolean,
        "System.Nullable`1[System.Guid]" => Nullable_Guid,
        "System.Nullable`1[System.DateTime]" => Nullable_DateTime,
        "System.Nullable`1[System.Boolean]" => Nullable_Boolean,
        "System.Collections.Generic.List`1[System.Guid]" => List_Guid,
        _ => null,
    };

    private ITypeShape<StockLevel>? __StockLevel;
    // The generated StockLevel parameter setters do not mark their argument as set, so no argument can count as required.
    private const ulong __RequiredMembersMask_StockLevel = 0x0UL;

    /// <summary>
    /// The backing field for the PackSpecMaterial shape; the two factories after it copy members
    /// from reflection onto that shape.
    /// </summary>
    private ITypeShape<PackSpecMaterial>? __PackSpecMaterial;
    /// <summary>
    /// The cast requires the PackSpecMaterial member to be an object shape, and each copied
    /// property then names that shape as its declaring type.
    /// </summary>
    private IEnumerable<IPropertyShape> __CreateProperties_PackSpecMaterial() => __Shapes.PropertiesOf((IObjectTypeShape<PackSpecMaterial>)PackSpecMaterial);
    /// <summary>
    /// Returns null when the reflected PackSpecMaterial has no constructor, as
    /// ReflectedShapes.ConstructorOf does.
    /// </summary>
    private IConstructorShape __CreateConstructor_PackSpecMaterial() => __Shapes.ConstructorOf((IObjectTypeShape<PackSpecMaterial>)PackSpecMaterial);

    private ITypeShape<Supplier>? __Supplier;
    /// <summary>
    /// Follows the same pattern as PackSpecMaterial: Supplier's members are whatever reflection
    /// finds on the class when they are first requested.
    /// </summary>
    private IEnumerable<IPropertyShape> __CreateProperties_Supplier() => __Shapes.PropertiesOf((IObjectTypeShape<Supplier>)Supplier);
    private IConstructorShape __CreateConstructor_Supplier() => __Shapes.ConstructorOf((IObjectTypeShape<Supplier>)Supplier);

    /// <summary>
    /// A non-null field is returned directly; otherwise __Init_Singleton publishes one instance
    /// even if two threads build at once.
    /// </summary>
    public ITypeShape<ProductionRunProduct> ProductionRunProduct => __ProductionRunProduct ?? __Init_Singleton(ref __ProductionRunProduct, __Create_ProductionRunProduct());
    private ITypeShape<ProductionRunProduct>? __ProductionRunProduct;
    /// <summary>
    /// The copied properties name this lazily built member as their declaring type, so reading them
    /// forces the member to be built first.
    /// </summary>
    private IEnumerable<IPropertyShape> __CreateProperties_ProductionRunProduct() => __Shapes.PropertiesOf((IObjectTypeShape<ProductionRunProduct>)ProductionRunProduct);
    private IConstructorShape __CreateConstructor_ProductionRunProduct() => __Shapes.ConstructorOf((IObjectTypeShape<ProductionRunProduct>)ProductionRunProduct);

    /// <summary>
    /// Entry's shape lists a constructor factory but no properties factory.
    /// </summary>
    public ITypeShape<PerfTrace.Entry> Entry => __Entry ?? __Init_Singleton(ref __Entry, __Create_Entry());
    private ITypeShape<PerfTrace.Entry>? __Entry;
    private ITypeShape<PerfTrace.Entry> __Create_Entry() => new SourceGenObjectTypeShape<PerfTrace.Entry>
    {
        ConstructorFactory = __CreateConstructor_Entry,
        Provider = this,
    };

    public ITypeShape<InventoryFilter> InventoryFilter => __InventoryFilter ?? __Init_Singleton(ref __InventoryFilter, __Create_InventoryFilter());
    private ITypeShape<InventoryFilter>? __InventoryFilter;
    /// <summary>
    /// The properties and constructor factories are handed over, not called, so building this shape
    /// runs neither of them.
    /// </summary>
    private ITypeShape<InventoryFilter> __Create_InventoryFilter() => new SourceGenObjectTypeShape<InventoryFilter>
    {
        PropertiesFactory = __CreateProperties_InventoryFilter,
        ConstructorFactory = __CreateConstructor_InventoryFilter,
        Provider = this,
    };
    /// <summary>
    /// Describes only a parameterless constructor: EmptyArgumentState, a default-constructor
    /// delegate and the matching reflection lookup for MethodBaseFactory.
    /// </summary>
    private IConstructorShape __CreateConstructor_InventoryFilter() => new SourceGenConstructorShape<InventoryFilter, EmptyArgumentState>
    {
        DeclaringType = (IObjectTypeShape<InventoryFilter>)InventoryFilter,
        DefaultConstructor = static () => new InventoryFilter(),
        MethodBaseFactory = static () => typeof(InventoryFilter).GetConstructor(global::System.Type.EmptyTypes),
        IsPublic = true,
    };

    /// <summary>
    /// CustomerFilter follows the same lazy pattern, and its shape exists once GetTypeShape or a
    /// caller first reads the member.
    /// </summary>
    public ITypeShape<CustomerFilter> CustomerFilter => __CustomerFilter ?? __Init_Singleton(ref __CustomerFilter, __Create_CustomerFilter());
    private ITypeShape<CustomerFilter>? __CustomerFilter;
    private ITypeShape<CustomerFilter> __Create_CustomerFilter() => new SourceGenObjectTypeShape<CustomerFilter>
    {
        PropertiesFactory = __CreateProperties_CustomerFilter,
        ConstructorFactory = __CreateConstructor_CustomerFilter,
        Provider = this,
    };
    /// <summary>
    /// CustomerFilter's properties come from reflection and are declared on this provider's
    /// CustomerFilter shape.
    /// </summary>
    private IEnumerable<IPropertyShape> __CreateProperties_CustomerFilter() => __Shapes.PropertiesOf((IObjectTypeShape<CustomerFilter>)CustomerFilter);

    /// <summary>
    /// String and Boolean are bare object shapes like Guid in the constructor, but they are created
    /// lazily instead of eagerly.
    /// </summary>
    public ITypeShape<string> String => __String ?? __Init_Singleton(ref __String, new SourceGenObjectTypeShape<string> { Provider = this });
    private ITypeShape<string>? __String;
    public ITypeShape<bool> Boolean => __Boolean ?? __Init_Singleton(ref __Boolean, new SourceGenObjectTypeShape<bool> { Provider = this });
    private ITypeShape<bool>? __Boolean;
    /// <summary>
    /// The nullable and list members are reflected copies stored on first read. Their element types
    /// resolve through GetTypeShape, so Guid? resolves to this provider's Guid shape.
    /// </summary>
    public ITypeShape<global::System.Guid?> Nullable_Guid => __Nullable_Guid ?? __Init_Singleton(ref __Nullable_Guid, __Reflected<global::System.Guid?>());
    private ITypeShape<global::System.Guid?>? __Nullable_Guid;
    /// <summary>
    /// Nullable_DateTime and Nullable_Boolean follow the same path: DateTime resolves to the bare
    /// shape from the constructor, while bool resolves to the Boolean member.
    /// </summary>
    public ITypeShape<global::System.DateTime?> Nullable_DateTime => __Nullable_DateTime ?? __Init_Singleton(ref __Nullable_DateTime, __Reflected<global::System.DateTime?>());
    private ITypeShape<global::System.DateTime?>? __Nullable_DateTime;
    public ITypeShape<bool?> Nullable_Boolean => __Nullable_Boolean ?? __Init_Singleton(ref __Nullable_Boolean, __Reflected<bool?>());
    private ITypeShape<bool?>? __Nullable_Boolean;
    /// <summary>
    /// List&lt;Guid&gt; goes the same way and ends in ReflectedShapes.VisitEnumerable with Guid as
    /// its element.
    /// </summary>
    public ITypeShape<List<global::System.Guid>> List_Guid => __List_Guid ?? __Init_Singleton(ref __List_Guid, __Reflected<List<global::System.Guid>>());
    private ITypeShape<List<global::System.Guid>>? __List_Guid;

    /// <summary>
    /// StockMovement's properties come from reflection, while its constructor parameters below are
    /// written out by hand.
    /// </summary>
    private IEnumerable<IPropertyShape> __CreateProperties_StockMovement() => __Shapes.PropertiesOf((IObjectTypeShape<StockMovement>)StockMovement);

    /// <summary>
    /// Parameter n maps to tuple item n+1 of the argument state, and its setter marks bit n; for
    /// example, Quantity is position 13, Item14, bit 13. Positions 0 to 12 are the required members
    /// and carry IsRequired, and the nullable ids among them omit IsNonNullable. Each parameter is
    /// a member initializer whose ReflectionInfoFactory looks up the property by name. Renaming a
    /// StockMovement property must therefore be matched here in Name, in the lookup string and in
    /// the tuple order of the alias at the top. The read-only ProductUOM has no parameter.
    /// </summary>
    private IParameterShape[] __CreateConstructorParameters_StockMovement() =>
        [
            new SourceGenParameterShape<__StockMovementState, global::System.Guid> { Position = 0, Name = "MovementId", ParameterType = Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item1, Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("MovementId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid> { Position = 1, Name = "DocumentId", ParameterType = Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item2, Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("DocumentId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid> { Position = 2, Name = "ProductId", ParameterType = Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item3, Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("ProductId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid?> { Position = 3, Name = "ProductPackagingId", ParameterType = Nullable_Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item4, Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("ProductPackagingId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid> { Position = 4, Name = "LocationId", ParameterType = Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item5, Setter = static (ref state, value) => { state.Arguments.Item5 = value; state.MarkArgumentSet(4); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("LocationId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid?> { Position = 5, Name = "CounterpartLocationId", ParameterType = Nullable_Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item6, Setter = static (ref state, value) => { state.Arguments.Item6 = value; state.MarkArgumentSet(5); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("CounterpartLocationId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid> { Position = 6, Name = "UOMId", ParameterType = Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item7, Setter = static (ref state, value) => { state.Arguments.Item7 = value; state.MarkArgumentSet(6); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("UOMId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid?> { Position = 7, Name = "HandlingUnitId", ParameterType = Nullable_Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item8, Setter = static (ref state, value) => { state.Arguments.Item8 = value; state.MarkArgumentSet(7); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("HandlingUnitId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid?> { Position = 8, Name = "LotId", ParameterType = Nullable_Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item9, Setter = static (ref state, value) => { state.Arguments.Item9 = value; state.MarkArgumentSet(8); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("LotId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid?> { Position = 9, Name = "OutputLotId", ParameterType = Nullable_Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item10, Setter = static (ref state, value) => { state.Arguments.Item10 = value; state.MarkArgumentSet(9); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("OutputLotId") },
            new SourceGenParameterShape<__StockMovementState, global::System.Guid?> { Position = 10, Name = "ProductionBatchId", ParameterType = Nullable_Guid, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item11, Setter = static (ref state, value) => { state.Arguments.Item11 = value; state.MarkArgumentSet(10); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("ProductionBatchId") },
            new SourceGenParameterShape<__StockMovementState, global::System.DateTime> { Position = 11, Name = "Date", ParameterType = DateTime, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item12, Setter = static (ref state, value) => { state.Arguments.Item12 = value; state.MarkArgumentSet(11); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Date") },
            new SourceGenParameterShape<__StockMovementState, StockMovementDirection> { Position = 12, Name = "Direction", ParameterType = StockMovementDirection, Kind = ParameterKind.MemberInitializer, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item13, Setter = static (ref state, value) => { state.Arguments.Item13 = value; state.MarkArgumentSet(12); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Direction") },
            new SourceGenParameterShape<__StockMovementState, decimal> { Position = 13, Name = "Quantity", ParameterType = Decimal, Kind = ParameterKind.MemberInitializer, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item14, Setter = static (ref state, value) => { state.Arguments.Item14 = value; state.MarkArgumentSet(13); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Quantity") },
            new SourceGenParameterShape<__StockMovementState, decimal> { Position = 14, Name = "UOMFactor", ParameterType = Decimal, Kind = ParameterKind.MemberInitializer, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item15, Setter = static (ref state, value) => { state.Arguments.Item15 = value; state.MarkArgumentSet(14); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("UOMFactor") },
            new SourceGenParameterShape<__StockMovementState, string> { Position = 15, Name = "Description", ParameterType = String, Kind = ParameterKind.MemberInitializer, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item16, Setter = static (ref state, value) => { state.Arguments.Item16 = value; state.MarkArgumentSet(15); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Description") },
            new SourceGenParameterShape<__StockMovementState, StockStatus> { Position = 16, Name = "Status", ParameterType = StockStatus, Kind = ParameterKind.MemberInitializer, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item17, Setter = static (ref state, value) => { state.Arguments.Item17 = value; state.MarkArgumentSet(16); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Status") },
            new SourceGenParameterShape<__StockMovementState, decimal> { Position = 17, Name = "Available", ParameterType = Decimal, Kind = ParameterKind.MemberInitializer, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item18, Setter = static (ref state, value) => { state.Arguments.Item18 = value; state.MarkArgumentSet(17); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Available") },
            new SourceGenParameterShape<__StockMovementState, decimal> { Position = 18, Name = "Total", ParameterType = Decimal, Kind = ParameterKind.MemberInitializer, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arguments.Item19, Setter = static (ref state, value) => { state.Arguments.Item19 = value; state.MarkArgumentSet(18); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Total") },
            new SourceGenParameterShape<__StockMovementState, Document> { Position = 19, Name = "Document", ParameterType = Document, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item20, Setter = static (ref state, value) => { state.Arguments.Item20 = value; state.MarkArgumentSet(19); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Document") },
            new SourceGenParameterShape<__StockMovementState, Product> { Position = 20, Name = "Product", ParameterType = Product, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item21, Setter = static (ref state, value) => { state.Arguments.Item21 = value; state.MarkArgumentSet(20); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Product") },
            new SourceGenParameterShape<__StockMovementState, ProductPackaging> { Position = 21, Name = "ProductPackaging", ParameterType = ProductPackaging, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item22, Setter = static (ref state, value) => { state.Arguments.Item22 = value; state.MarkArgumentSet(21); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("ProductPackaging") },
            new SourceGenParameterShape<__StockMovementState, Location> { Position = 22, Name = "Location", ParameterType = Location, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item23, Setter = static (ref state, value) => { state.Arguments.Item23 = value; state.MarkArgumentSet(22); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Location") },
            new SourceGenParameterShape<__StockMovementState, Location> { Position = 23, Name = "CounterpartLocation", ParameterType = Location, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item24, Setter = static (ref state, value) => { state.Arguments.Item24 = value; state.MarkArgumentSet(23); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("CounterpartLocation") },
            new SourceGenParameterShape<__StockMovementState, UOM> { Position = 24, Name = "UOM", ParameterType = UOM, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item25, Setter = static (ref state, value) => { state.Arguments.Item25 = value; state.MarkArgumentSet(24); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("UOM") },
            new SourceGenParameterShape<__StockMovementState, HandlingUnit> { Position = 25, Name = "HandlingUnit", ParameterType = HandlingUnit, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item26, Setter = static (ref state, value) => { state.Arguments.Item26 = value; state.MarkArgumentSet(25); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("HandlingUnit") },
            new SourceGenParameterShape<__StockMovementState, Lot> { Position = 26, Name = "Lot", ParameterType = Lot, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item27, Setter = static (ref state, value) => { state.Arguments.Item27 = value; state.MarkArgumentSet(26); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("Lot") },
            new SourceGenParameterShape<__StockMovementState, Lot> { Position = 27, Name = "OutputLot", ParameterType = Lot, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item28, Setter = static (ref state, value) => { state.Arguments.Item28 = value; state.MarkArgumentSet(27); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("OutputLot") },
            new SourceGenParameterShape<__StockMovementState, ProductionBatch?> { Position = 28, Name = "ProductionBatch", ParameterType = ProductionBatch, Kind = ParameterKind.MemberInitializer, IsPublic = true, Getter = static (ref state) => state.Arguments.Item29, Setter = static (ref state, value) => { state.Arguments.Item29 = value; state.MarkArgumentSet(28); }, ReflectionInfoFactory = static () => typeof(StockMovement).GetProperty("ProductionBatch") },
        ];

    /// <summary>
    /// Builds the object in two steps. The object initializer sets all thirteen required members
    /// from Item1 to Item13, since required members must be set there. The remaining members are
    /// assigned only when their bit is marked, so absent values keep the class defaults.
    /// </summary>
    private static StockMovement __ConstructStockMovement(ref __StockMovementState state)
    {
        // These thirteen are read without checking IsArgumentSet.
        var obj = new StockMovement { MovementId = state.Arguments.Item1, DocumentId = state.Arguments.Item2, ProductId = state.Arguments.Item3, ProductPackagingId = state.Arguments.Item4, LocationId = state.Arguments.Item5, CounterpartLocationId = state.Arguments.Item6, UOMId = state.Arguments.Item7, HandlingUnitId = state.Arguments.Item8, LotId = state.Arguments.Item9, OutputLotId = state.Arguments.Item10, ProductionBatchId = state.Arguments.Item11, Date = state.Arguments.Item12, Direction = state.Arguments.Item13 };
        // Trace: a Quantity of 5 comes through the position-13 setter, which stores Item14 = 5 and
        // marks bit 13, so this line assigns 5. With no Quantity, the property stays 0.
        if (state.IsArgumentSet(13)) obj.Quantity = state.Arguments.Item14;
        if (state.IsArgumentSet(14)) obj.UOMFactor = state.Arguments.Item15;
        // Without a description the bit stays clear, and Description keeps its string.Empty
        // initializer rather than becoming null.
        if (state.IsArgumentSet(15)) obj.Description = state.Arguments.Item16;
        // Status stays at default(StockStatus) when unmarked.
        if (state.IsArgumentSet(16)) obj.Status = state.Arguments.Item17;
        // Available and Total likewise stay 0 when absent, and nothing here derives them from
        // Quantity.
        if (state.IsArgumentSet(17)) obj.Available = state.Arguments.Item18;
        if (state.IsArgumentSet(18)) obj.Total = state.Arguments.Item19;
        // Navigation members follow the same rule, so unmarked ones stay null.
        if (state.IsArgumentSet(19)) obj.Document = state.Arguments.Item20;
        if (state.IsArgumentSet(20)) obj.Product = state.Arguments.Item21;
        if (state.IsArgumentSet(21)) obj.ProductPackaging = state.Arguments.Item22;
        if (state.IsArgumentSet(22)) obj.Location = state.Arguments.Item23;
        // CounterpartLocation and Location share the Location shape but fill separate tuple items,
        // 24 and 23.
        if (state.IsArgumentSet(23)) obj.CounterpartLocation = state.Arguments.Item24;
        if (state.IsArgumentSet(24)) obj.UOM = state.Arguments.Item25;
        if (state.IsArgumentSet(25)) obj.HandlingUnit = state.Arguments.Item26;
        if (state.IsArgumentSet(26)) obj.Lot = state.Arguments.Item27;
        // Lot and OutputLot likewise share the Lot shape and keep separate items, 27 and 28.
        if (state.IsArgumentSet(27)) obj.OutputLot = state.Arguments.Item28;
        // ProductionBatch is the last position, 28, which matches Item29, the final element of the
        // alias tuple.
        if (state.IsArgumentSet(28)) obj.ProductionBatch = state.Arguments.Item29;
        return obj;
    }
}
