/*
 * Describes StockLevel to the PolyType library as an object shape with thirteen property shapes,
 * each carrying a getter, an optional setter and nullability flags, plus a constructor shape that
 * builds an instance from twelve arguments. The StockLevel getter caches the shape in the
 * __StockLevel field. Every property shape and the constructor shape name that same cached object
 * as their DeclaringType. Entity, decimal and string values take their shapes from other members
 * of the same provider, such as Product, UOM, Decimal and String, so those shapes are shared
 * rather than rebuilt per property.
 */
using Shared.Common.Entities;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Entry point for StockLevel's shape. Outside callers and the property and constructor
        /// shapes below all read it, so it has to hand back the one cached instance each time.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockLevel> StockLevel
        {
            // On the first read __StockLevel is null, so __Create_StockLevel runs, and its result
            // is passed with a ref to the field into __Init_Singleton. The getter yields whatever
            // that call returns. Later reads return the field directly and build nothing. Because
            // __Create_StockLevel is evaluated before __Init_Singleton is entered, two threads
            // that both see null here can each build a shape object; which one is kept is left to
            // __Init_Singleton.
            get => __StockLevel ?? this.__Init_Singleton(ref __StockLevel, __Create_StockLevel());
        }

        /// <summary>
        /// Builds the object shape without reading the StockLevel getter, so the first call does
        /// not recurse. A shape got by calling this method directly would be a different object
        /// from the one the property and constructor shapes name as their DeclaringType.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockLevel> __Create_StockLevel()
        {
            // The property and constructor lists are passed as factories rather than built here.
            // Each property shape reads StockLevel to get its DeclaringType, so building them
            // inside this method would re-enter the getter before the field is set.
            // The property shapes cast this object to IObjectTypeShape of StockLevel through the
            // StockLevel getter, so it must stay an object shape.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>
            {
                // Ties the shape to this provider, which is the same object whose Product, UOM,
                // Decimal, String and other members supply the property types below.
                Provider = this,
                PropertiesFactory = __CreateProperties_StockLevel,
                ConstructorFactory = __CreateConstructor_StockLevel,
            };
        }

        /// <summary>
        /// Returns the property shapes in array order, and each Position value equals the entry's
        /// index, from 0 to 12. Adding, removing or moving a property means renumbering the entries
        /// after it so Position and index stay equal.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockLevel()
            => new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Product>
                {
                    // Product shape. Both non-nullable flags are set, so the shape reports that
                    // this reference-typed value is neither read nor written as null. The getter
                    // and setter are static lambdas that cast the ref argument to StockLevel and
                    // read or assign the property. MemberInfoFactory delays the reflection lookup
                    // until something asks for it. The lookup matches by name, return type and an
                    // empty index-parameter list, and includes non-public members.
                    Position = 0,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Product,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Product,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Product = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Product", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.ProductPackaging>
                {
                    // ProductPackaging shape. Unlike Product, it sets no non-nullable flags, and
                    // since unset bool properties are false, both its getter and setter are
                    // reported as allowing null. HandlingUnit and Lot follow the same pattern. If
                    // nullability on the StockLevel property changes, these flags have to be
                    // changed to match.
                    Position = 1,
                    Name = "ProductPackaging",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = ProductPackaging,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).ProductPackaging,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).ProductPackaging = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Location>
                {
                    // Location shape at index 2. Like Product, it is flagged non-null on both
                    // getter and setter, and its PropertyType comes from the provider's Location
                    // member.
                    Position = 2,
                    Name = "Location",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Location,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Location,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Location = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Location", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.HandlingUnit>
                {
                    // HandlingUnit shape. It has no non-nullable flags, so null is reported as
                    // acceptable for both reading and writing, as with ProductPackaging.
                    Position = 3,
                    Name = "HandlingUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = HandlingUnit,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).HandlingUnit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).HandlingUnit = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Lot>
                {
                    // Lot shape, also without non-nullable flags. It is the fifth constructor
                    // argument, Item5 in the tuple below, so its place in this array and its tuple
                    // slot move together.
                    Position = 4,
                    Name = "Lot",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Lot,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Lot,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Lot = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Lot", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.UOM>
                {
                    // UOM shape at index 5. The same provider UOM shape is reused for BaseUOM at
                    // index 8, so the two properties share one PropertyType instance.
                    Position = 5,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).UOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).UOM = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, decimal>
                {
                    // Quantity shape. Decimal is a value type, so the non-null flags match the
                    // type. Its PropertyType is the provider's Decimal member, which is shared
                    // with the other four decimal properties: Available, BaseQuantity,
                    // BaseAvailable and UOMFactor.
                    Position = 6,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Quantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Quantity = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, decimal>
                {
                    // Available shape at index 7, read and assigned directly through the
                    // StockLevel property like Quantity. Nothing in this shape checks or relates
                    // its value to Quantity.
                    Position = 7,
                    Name = "Available",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Available,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Available = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Available", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.UOM>
                {
                    // BaseUOM shape. It carries the UOM type under a different name, so the
                    // getter, the setter, the name string and the typeof argument in
                    // MemberInfoFactory must all change together if either the property name or
                    // its type changes.
                    Position = 8,
                    Name = "BaseUOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).BaseUOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).BaseUOM = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("BaseUOM", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, decimal>
                {
                    // BaseQuantity at index 9 is filled from Item10 of the constructor tuple.
                    // Every property from Position 0 to 11 maps to Item(Position + 1): for
                    // example, Position 9 maps to Item10 and Position 0 maps to Item1.
                    Position = 9,
                    Name = "BaseQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).BaseQuantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).BaseQuantity = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("BaseQuantity", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, decimal>
                {
                    // BaseAvailable at index 10, fed from Item11 of the constructor tuple and
                    // otherwise handled like the other decimal properties.
                    Position = 10,
                    Name = "BaseAvailable",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).BaseAvailable,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).BaseAvailable = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("BaseAvailable", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, decimal>
                {
                    // UOMFactor at index 11 is the last property the constructor takes, as Item12.
                    // The shape only stores and passes the value; it does no unit conversion with
                    // it.
                    Position = 11,
                    Name = "UOMFactor",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).UOMFactor,
                    Setter = static (ref obj, value) => ((global::Shared.Common.ValueObjects.StockLevel)obj).UOMFactor = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, string>
                {
                    // Name is read-only here. It has no Setter, no IsSetterPublic and no setter
                    // nullability flag, and it has no slot in the twelve-item constructor tuple.
                    // So nothing in this shape can assign it; its value is whatever the StockLevel
                    // instance itself provides.
                    Position = 12,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.ValueObjects.StockLevel)obj).Name,
                    MemberInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Name", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };

        /// <summary>
        /// Constructor shape for the public twelve-argument constructor. Its argument tuple lists
        /// the same types as properties 0 to 11 in the same order, with UOM at slots 6 and 9 and
        /// decimal at slots 7, 8, 10, 11 and 12.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockLevel()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.StockLevel, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal)>>
            {
                // ParameterizedConstructor passes Item1 through Item12 to the constructor in
                // order. ArgumentStateConstructor starts each state with the tuple at default, so
                // any argument never supplied arrives as null for the entity types or 0 for the
                // decimals. It also passes a count of 12 and __RequiredMembersMask_StockLevel.
                // MethodBaseFactory finds the constructor by its exact parameter type list. If the
                // constructor changes, that array, both tuple types and the constructor call must
                // all change together.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                ParameterizedConstructor = static (ref state) => new global::Shared.Common.ValueObjects.StockLevel(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5, state.Arguments.Item6, state.Arguments.Item7, state.Arguments.Item8, state.Arguments.Item9, state.Arguments.Item10, state.Arguments.Item11, state.Arguments.Item12),
                ParametersFactory = __CreateConstructorParameters_StockLevel,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::Shared.Common.Entities.UOM, decimal, decimal, decimal)>(default, 12, __RequiredMembersMask_StockLevel),
                MethodBaseFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetConstructor(global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::Shared.Common.Entities.Product), typeof(global::Shared.Common.Entities.ProductPackaging), typeof(global::Shared.Common.Entities.Location), typeof(global::Shared.Common.Entities.HandlingUnit), typeof(global::Shared.Common.Entities.Lot), typeof(global::Shared.Common.Entities.UOM), typeof(decimal), typeof(decimal), typeof(global::Shared.Common.Entities.UOM), typeof(decimal), typeof(decimal), typeof(decimal) }, null),
                IsPublic = true,
            };
    }
}
