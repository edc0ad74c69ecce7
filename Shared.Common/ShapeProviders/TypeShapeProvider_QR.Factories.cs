/*
 * Serves shapes for the QR provider by handing each listed type to one shared ReflectedShapes
 * instance, which owns its copies in this provider's name. Nearly every Create_ factory ignores
 * its name and passes the requested Type straight to __Reflected. The resulting shape is whatever
 * PolyType's reflection provider finds on the type at run time, converted. The one exception is
 * the List<ProductionRunSupplyBatch> shape, which is written out member by member, although its
 * elements still come from the reflected path. Because all factories share one cache, asking twice
 * for a type yields the same shape object.
 */
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.ShapeProviders;
using ProductionRunSupplyBatch = Shared.Common.Entities.ProductionRunSupplyBatch;

namespace PolyType.SourceGenerator;

// The members that the generated TypeShapeProvider_QR references but does not hold. The per-type
// factories of its switch take their shapes from PolyType's reflection provider, copied so that
// they answer to this provider (ReflectedShapes).
internal sealed partial class TypeShapeProvider_QR
{
    /// <summary>
    /// A single instance, created when the class is first used, acts as the provider for every
    /// shape below.
    /// </summary>
    public static TypeShapeProvider_QR Default { get; } = new();

    /// <summary>
    /// The instance is built while the backing field (the field keyword) is still null, and it is
    /// kept there once __Init_Singleton stores it. Passing this and GetTypeShape means that a
    /// member type this provider lists resolves to its own entry, and any other type resolves to a
    /// ReflectedShapes copy.
    /// </summary>
    private ReflectedShapes __Shapes => field ?? __Init_Singleton(ref field, new ReflectedShapes(this, GetTypeShape));

    /// <summary>
    /// This is the non-generic form the factories use. The Type they receive picks the shape, so a
    /// factory called with a different type than its name gives would return that type's shape.
    /// </summary>
    private ITypeShape __Reflected(Type type) => __Shapes.Get(type);

    /// <summary>
    /// Spelled out by hand instead of reflected. The element factory runs on first use and goes
    /// through Create_ProductionRunSupplyBatch, so the elements are reflected copies owned by this
    /// provider. DefaultConstructor sizes the list from the capacity hint, or 0 when none is given.
    /// The appender adds and always reports success, and GetEnumerable returns the list itself.
    /// </summary>
    private ITypeShape<List<ProductionRunSupplyBatch>> __Create_List_ProductionRunSupplyBatch() => new SourceGenEnumerableTypeShape<List<ProductionRunSupplyBatch>, ProductionRunSupplyBatch>
    {
        ElementTypeFactory = () => (ITypeShape<ProductionRunSupplyBatch>)Create_ProductionRunSupplyBatch(typeof(ProductionRunSupplyBatch))!,
        ConstructionStrategy = CollectionConstructionStrategy.Mutable,
        DefaultConstructor = static (in CollectionConstructionOptions<ProductionRunSupplyBatch> options) => new List<ProductionRunSupplyBatch>(options.Capacity ?? 0),
        SupportedComparer = CollectionComparerOptions.None,
        GetEnumerable = static obj => obj,
        Appender = static (ref List<ProductionRunSupplyBatch> obj, ProductionRunSupplyBatch value) => { obj.Add(value); return true; },
        Rank = 1,
        Provider = this,
    };

    /// <summary>
    /// Returns the provider's List_ProductionRunSupplyBatch member rather than a reflected copy;
    /// the factories below take the reflected path.
    /// </summary>
    private ITypeShape? Create_List_ProductionRunSupplyBatch(Type type) => List_ProductionRunSupplyBatch;
    /// <summary>
    /// Each List&lt;T&gt; factory reaches ReflectedShapes.VisitEnumerable. Its element type is
    /// resolved through this provider's GetTypeShape first and otherwise through the shared cache,
    /// and it is not built until first requested.
    /// </summary>
    private ITypeShape? Create_List_Terminal(Type type) => __Reflected(type);
    private ITypeShape? Create_List_DocumentLine(Type type) => __Reflected(type);
    private ITypeShape? Create_List_TerminalTemplateScreen(Type type) => __Reflected(type);
    private ITypeShape? Create_List_EggGraderProductMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductPackaging(Type type) => __Reflected(type);
    private ITypeShape? Create_List_BOM(Type type) => __Reflected(type);
    private ITypeShape? Create_List_BOMLine(Type type) => __Reflected(type);
    private ITypeShape? Create_List_TerminalPrinter(Type type) => __Reflected(type);
    private ITypeShape? Create_List_CustomerAddress(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductHandlingUnitTypeMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductUom(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductionRunSupply(Type type) => __Reflected(type);
    private ITypeShape? Create_List_EggGraderProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_List_PackSpecProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_List_DocumentLineAllocation(Type type) => __Reflected(type);
    private ITypeShape? Create_List_HandlingUnitProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_List_PackSpecMaterial(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductionRunProductBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_List_DocumentStatusChange(Type type) => __Reflected(type);
    private ITypeShape? Create_List_Location(Type type) => __Reflected(type);
    private ITypeShape? Create_List_PackSpecLevel(Type type) => __Reflected(type);
    private ITypeShape? Create_List_PackSpecOperationType(Type type) => __Reflected(type);
    private ITypeShape? Create_List_PackSpecWarehouse(Type type) => __Reflected(type);
    private ITypeShape? Create_List_Product(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductionRunProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductionRunBox(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductEggSizeMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_List_DocumentTypeDocumentStatusMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_List_TerminalDocumentTemplateRule(Type type) => __Reflected(type);
    private ITypeShape? Create_List_EggGraderLayingHouse(Type type) => __Reflected(type);
    private ITypeShape? Create_List_DocumentProductionBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductPackagingLine(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductionBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_List_SupplierProductType(Type type) => __Reflected(type);
    private ITypeShape? Create_List_ProductSupplier(Type type) => __Reflected(type);
    private ITypeShape? Create_List_EggGraderEquipmentConsumable(Type type) => __Reflected(type);
    private ITypeShape? Create_List_UOM(Type type) => __Reflected(type);
    private ITypeShape? Create_List_PackagingMaterialAllocation(Type type) => __Reflected(type);
    private ITypeShape? Create_List_SupplierLayingHouse(Type type) => __Reflected(type);
    private ITypeShape? Create_List_Document(Type type) => __Reflected(type);
    private ITypeShape? Create_List_EggGraderEquipment(Type type) => __Reflected(type);
    /// <summary>
    /// Primitive types such as Int32 go through the same path, and the kind of shape the reflection
    /// provider returns for the type decides which ReflectedShapes visit runs.
    /// </summary>
    private ITypeShape? Create_Int32(Type type) => __Reflected(type);
    /// <summary>
    /// This is also the element source for the hand-written list above, so list elements and
    /// standalone ProductionRunSupplyBatch requests share one cached shape.
    /// </summary>
    private ITypeShape? Create_ProductionRunSupplyBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_EggDefect(Type type) => __Reflected(type);
    /// <summary>
    /// Types shaped as objects come back with their properties and constructor copied from
    /// reflection on first request. Each property is typed through this provider wherever it lists
    /// the type.
    /// </summary>
    private ITypeShape? Create_Terminal(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGrader(Type type) => __Reflected(type);
    /// <summary>
    /// These factories do not fix whether a type is an enum, class or struct; the reflection
    /// provider's answer picks VisitEnum, VisitObject or another visit.
    /// </summary>
    private ITypeShape? Create_ActivityStatus(Type type) => __Reflected(type);
    private ITypeShape? Create_LotType(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentLine(Type type) => __Reflected(type);
    private ITypeShape? Create_TerminalTemplateScreen(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGraderProductMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_PropertyRequirement(Type type) => __Reflected(type);
    private ITypeShape? Create_HandlingUnitIdentifierScheme(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionRunSupplyStatus(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionState(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionRunStatus(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductPackaging(Type type) => __Reflected(type);
    private ITypeShape? Create_BOM(Type type) => __Reflected(type);
    private ITypeShape? Create_TerminalTemplate(Type type) => __Reflected(type);
    /// <summary>
    /// ReflectedShapes overrides only the object, enum, optional and enumerable type visits, so a
    /// type that reflection shapes as any other kind is not copied by those overrides.
    /// </summary>
    private ITypeShape? Create_InfeedTypeCode(Type type) => __Reflected(type);
    private ITypeShape? Create_BOMLine(Type type) => __Reflected(type);
    private ITypeShape? Create_TerminalPrinter(Type type) => __Reflected(type);
    private ITypeShape? Create_OperationTypeCode(Type type) => __Reflected(type);
    private ITypeShape? Create_CustomerAddress(Type type) => __Reflected(type);
    /// <summary>
    /// Guid, like the other primitives, gets its shape from reflection here, whereas the
    /// Shared_Common provider assigns its own bare object shapes for Guid, DateTime and Decimal.
    /// </summary>
    private ITypeShape? Create_Guid(Type type) => __Reflected(type);
    private ITypeShape? Create_TerminalScreen(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductHandlingUnitTypeMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductUom(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentLineType(Type type) => __Reflected(type);
    private ITypeShape? Create_Series(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGraderType(Type type) => __Reflected(type);
    private ITypeShape? Create_HandlingUnit(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionRunSupply(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductType(Type type) => __Reflected(type);
    private ITypeShape? Create_EggProducerType(Type type) => __Reflected(type);
    private ITypeShape? Create_CustomerAddressTypeCode(Type type) => __Reflected(type);
    private ITypeShape? Create_Double(Type type) => __Reflected(type);
    private ITypeShape? Create_OperationType(Type type) => __Reflected(type);
    private ITypeShape? Create_Carrier(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGraderProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpecProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentLineAllocation(Type type) => __Reflected(type);
    private ITypeShape? Create_String(Type type) => __Reflected(type);
    private ITypeShape? Create_HandlingUnitProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpecMaterial(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpec(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionRunProductBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_UInt64(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentStatusChange(Type type) => __Reflected(type);
    private ITypeShape? Create_Location(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpecLevel(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpecOperationType(Type type) => __Reflected(type);
    private ITypeShape? Create_LocationType(Type type) => __Reflected(type);
    private ITypeShape? Create_CarrierType(Type type) => __Reflected(type);
    private ITypeShape? Create_HandlingUnitType(Type type) => __Reflected(type);
    private ITypeShape? Create_Supplier(Type type) => __Reflected(type);
    private ITypeShape? Create_Country(Type type) => __Reflected(type);
    private ITypeShape? Create_Decimal(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpecWarehouse(Type type) => __Reflected(type);
    private ITypeShape? Create_EggProducerTypeCode(Type type) => __Reflected(type);
    /// <summary>
    /// Copied properties keep the getter and setter delegates taken from the reflected shape, so
    /// values are still read and written through reflection-built accessors.
    /// </summary>
    private ITypeShape? Create_Product(Type type) => __Reflected(type);
    private ITypeShape? Create_DateTime(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGrade(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionRunProduct(Type type) => __Reflected(type);
    private ITypeShape? Create_PackSpecMaterialType(Type type) => __Reflected(type);
    private ITypeShape? Create_User(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionRunBox(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductEggSizeMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentTypeDocumentStatusMapping(Type type) => __Reflected(type);
    private ITypeShape? Create_EggProductionSystem(Type type) => __Reflected(type);
    private ITypeShape? Create_TerminalDocumentTemplateRule(Type type) => __Reflected(type);
    private ITypeShape? Create_UOMCategory(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGraderLayingHouse(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentProductionBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_CarrierTypeCode(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductPackagingLine(Type type) => __Reflected(type);
    private ITypeShape? Create_Boolean(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductionBatch(Type type) => __Reflected(type);
    private ITypeShape? Create_Int64(Type type) => __Reflected(type);
    private ITypeShape? Create_SupplierProductType(Type type) => __Reflected(type);
    private ITypeShape? Create_StockTrackingType(Type type) => __Reflected(type);
    private ITypeShape? Create_Customer(Type type) => __Reflected(type);
    private ITypeShape? Create_Vehicle(Type type) => __Reflected(type);
    private ITypeShape? Create_ProductSupplier(Type type) => __Reflected(type);
    private ITypeShape? Create_TradeLot(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGraderEquipmentConsumable(Type type) => __Reflected(type);
    private ITypeShape? Create_Lot(Type type) => __Reflected(type);
    /// <summary>
    /// Constructor copies also keep the reflected delegates: a parameterless constructor keeps only
    /// its default delegate, and any other keeps its argument-state and parameterized ones.
    /// </summary>
    private ITypeShape? Create_ProductionRun(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentStatus(Type type) => __Reflected(type);
    private ITypeShape? Create_UOM(Type type) => __Reflected(type);
    private ITypeShape? Create_PackagingMaterialAllocation(Type type) => __Reflected(type);
    private ITypeShape? Create_StockMovementType(Type type) => __Reflected(type);
    private ITypeShape? Create_UomType(Type type) => __Reflected(type);
    private ITypeShape? Create_SupplierLayingHouse(Type type) => __Reflected(type);
    private ITypeShape? Create_EggSize(Type type) => __Reflected(type);
    private ITypeShape? Create_TerminalType(Type type) => __Reflected(type);
    private ITypeShape? Create_DocumentType(Type type) => __Reflected(type);
    private ITypeShape? Create_Employee(Type type) => __Reflected(type);
    /// <summary>
    /// A copy made here is separate from the one the Shared_Common provider builds for the same
    /// type, because each ReflectedShapes instance keeps its own cache.
    /// </summary>
    private ITypeShape? Create_Document(Type type) => __Reflected(type);
    private ITypeShape? Create_EggGraderEquipment(Type type) => __Reflected(type);
    private ITypeShape? Create_Driver(Type type) => __Reflected(type);
    /// <summary>
    /// Nullable&lt;T&gt; types reach ReflectedShapes.VisitOptional. Their element shape, such as
    /// Int32 for int?, is resolved through this provider's GetTypeShape first, and only when first
    /// requested.
    /// </summary>
    private ITypeShape? Create_Nullable_Int32(Type type) => __Reflected(type);
    private ITypeShape? Create_Nullable_InfeedTypeCode(Type type) => __Reflected(type);
    private ITypeShape? Create_Nullable_Guid(Type type) => __Reflected(type);
    private ITypeShape? Create_Nullable_Decimal(Type type) => __Reflected(type);
    private ITypeShape? Create_Nullable_EggProducerTypeCode(Type type) => __Reflected(type);
    private ITypeShape? Create_Nullable_DateTime(Type type) => __Reflected(type);
    private ITypeShape? Create_Nullable_Int64(Type type) => __Reflected(type);
    /// <summary>
    /// As with every factory here, a second call for the same type returns the cached copy instead
    /// of visiting again.
    /// </summary>
    private ITypeShape? Create_Nullable_StockMovementType(Type type) => __Reflected(type);
}
