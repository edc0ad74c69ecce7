#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// One decimal shape serves Quantity, Available, BaseQuantity, BaseAvailable and UOMFactor.
        /// Being get-only, it can only be assigned in a constructor or initializer.
        /// </summary>
        public global::PolyType.ITypeShape<decimal> Decimal { get; }

        /// <summary>
        /// Builds the twelve StockLevel parameter shapes, as a new array on each call. All share
        /// one argument state: a ValueTuple of seven slots whose last slot is a nested ValueTuple
        /// with the other five, because ValueTuple holds at most seven items before its rest field.
        /// Each Position must equal its slot index counting into the nested tuple, and its Getter
        /// and Setter must touch that same slot. Kind is MemberInitializer for every entry, so each
        /// value is treated as a property initializer, not a constructor argument.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_StockLevel() =>
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.Product>
                {
                    // Position counts from zero while tuple fields count from one, so Position n
                    // always pairs with Item(n+1). The value! in each Setter only silences the
                    // compiler; it adds no runtime check, so a null still lands in the slot.
                    // ReflectionInfoFactory matches by name, return type and an empty index list,
                    // so renaming a StockLevel property or changing its type makes the lookup
                    // return null.
                    Position = 0,
                    Name = "Product",
                    ParameterType = Product,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.ProductPackaging>
                {
                    // ProductPackaging omits IsNonNullable, so null is accepted here, matching the
                    // nullable constructor parameter. IsRequired is still true, because required
                    // and non-nullable are separate flags.
                    Position = 1,
                    Name = "ProductPackaging",
                    ParameterType = ProductPackaging,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.Location>
                {
                    // Location sets IsNonNullable, like Product, UOM and BaseUOM, while the other
                    // three reference slots allow null.
                    Position = 2,
                    Name = "Location",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Location", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.HandlingUnit>
                {
                    // HandlingUnit omits IsNonNullable and so accepts null, as the constructor's
                    // HandlingUnit? parameter does.
                    Position = 3,
                    Name = "HandlingUnit",
                    ParameterType = HandlingUnit,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.Lot>
                {
                    // Lot omits IsNonNullable and so accepts null, as the constructor's Lot?
                    // parameter does.
                    Position = 4,
                    Name = "Lot",
                    ParameterType = Lot,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Lot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.UOM>
                {
                    // UOM and BaseUOM share the UOM shape but sit in separate slots, Item6 and
                    // Item9. Swapping their positions would swap the two units silently, since the
                    // types match.
                    Position = 5,
                    Name = "UOM",
                    ParameterType = UOM,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item6,
                    Setter = static (ref state, value) => state.Arguments.Item6 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, decimal>
                {
                    // Decimal entries leave DefaultValue unset, while the reference entries set it
                    // to null.
                    Position = 6,
                    Name = "Quantity",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item7,
                    Setter = static (ref state, value) => state.Arguments.Item7 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, decimal>
                {
                    // Item8 is C# shorthand for Rest.Item1, the first field of the nested tuple.
                    // Positions 7 to 11 map to Rest.Item1 through Rest.Item5.
                    Position = 7,
                    Name = "Available",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item8,
                    Setter = static (ref state, value) => state.Arguments.Item8 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Available", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, global::Shared.Common.Entities.UOM>
                {
                    // Item9 is Rest.Item2, the only reference-typed field in the nested tuple.
                    Position = 8,
                    Name = "BaseUOM",
                    ParameterType = UOM,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item9,
                    Setter = static (ref state, value) => state.Arguments.Item9 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("BaseUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, decimal>
                {
                    // Item10 is Rest.Item3. BaseQuantity, BaseAvailable and UOMFactor are all
                    // decimal, so a slot mix-up among them still compiles.
                    Position = 9,
                    Name = "BaseQuantity",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item10,
                    Setter = static (ref state, value) => state.Arguments.Item10 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("BaseQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, decimal>
                {
                    // Item11 is Rest.Item4.
                    Position = 10,
                    Name = "BaseAvailable",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item11,
                    Setter = static (ref state, value) => state.Arguments.Item11 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("BaseAvailable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, global::System.ValueTuple<decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal>>>, decimal>
                {
                    // UOMFactor fills the last slot, Item12 or Rest.Item5. A thirteenth parameter
                    // would need a sixth field in the nested tuple and a change to every entry's
                    // generic argument.
                    Position = 11,
                    Name = "UOMFactor",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item12,
                    Setter = static (ref state, value) => state.Arguments.Item12 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
            ];
    }
}
#pragma warning restore
