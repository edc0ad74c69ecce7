namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the property shapes of InventoryFilter as a new array on each call. Every entry
        /// reads and writes the property directly through its lambdas. Reflection is used only when
        /// an entry's MemberInfoFactory is invoked, and that lookup is deferred until then.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_InventoryFilter()
        {
            // The array index and Position agree for every entry, running from 0 to 20 without
            // gaps. When a property is inserted, every later Position has to be renumbered to keep
            // the two aligned.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // Name must equal the C# property name exactly. MemberInfoFactory looks the
                    // property up by this string and by its type, and returns null if either stops
                    // matching; that failure only shows once the factory is called. The getter and
                    // setter are static lambdas and capture nothing. The setter assigns through
                    // the cast result, which compiles only because InventoryFilter is a class, so
                    // it changes the passed instance in place.
                    Position = 0,
                    Name = "StartDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).StartDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).StartDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("StartDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // StartDate and EndDate share the single Nullable_DateTime shape. Neither
                    // carries the non-nullable flags, so null is a valid value to read or write.
                    // No ordering between the two dates is checked here.
                    Position = 1,
                    Name = "EndDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).EndDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).EndDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("EndDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    // The GetProperty call, with Public, NonPublic and Instance, no binder and no
                    // index types, matches only a non-indexed instance property whose type is
                    // exactly Nullable<Guid>. If the declaration changes to Guid, the lookup
                    // returns null unless this entry changes with it.
                    Position = 2,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).DocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "BuildingId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).BuildingId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).BuildingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("BuildingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // LocationIds uses the List_Guid shape, which the other id lists below share
                    // as well. The setter replaces the whole list reference rather than adding to
                    // an existing list. Without non-nullable flags, a null list may be stored.
                    Position = 5,
                    Name = "LocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).LocationIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LocationIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "HandlingUnitId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).HandlingUnitId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HandlingUnitId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, string>
                {
                    // LotCodeSearch has no non-nullable flags, unlike EggProducerCode. The flags
                    // follow each string property's nullable annotation, so they have to change
                    // whenever that annotation does.
                    Position = 7,
                    Name = "LotCodeSearch",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCodeSearch,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCodeSearch = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LotCodeSearch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "LotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, string>
                {
                    // LotCode and LotCodeSearch are separate properties with separate entries and
                    // positions. Both are strings that may hold null.
                    Position = 9,
                    Name = "LotCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LotCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "OutputLotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).OutputLotId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).OutputLotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("OutputLotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ExcludedLocationIds is a separate list from LocationIds. The shape places no
                    // rule on overlap between the two lists, or on duplicates within either one.
                    Position = 11,
                    Name = "ExcludedLocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedLocationIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedLocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ExcludedLocationIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, string>
                {
                    // IsGetterNonNullable and IsSetterNonNullable mark this string as
                    // non-nullable. A nullable-aware consumer can therefore treat a null read or
                    // write as invalid for this member while still accepting null for the other
                    // strings.
                    Position = 12,
                    Name = "EggProducerCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).EggProducerCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).EggProducerCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ExcludedIds, ProductTypeIds and EggDefectIds are also List<Guid> shapes
                    // without non-nullable flags. For each of them, null and an empty list are
                    // distinct values.
                    Position = 13,
                    Name = "ExcludedIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 14,
                    Name = "ProductTypeIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductTypeIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductTypeIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ProductTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 15,
                    Name = "EggDefectIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).EggDefectIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).EggDefectIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("EggDefectIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<bool>>
                {
                    // A Nullable<bool> keeps three states: true, false and null. HasDefect and
                    // HasHandlingUnit carry no non-nullable flags, so all three states can be read
                    // and written.
                    Position = 16,
                    Name = "HasDefect",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasDefect,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasDefect = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HasDefect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<bool>>
                {
                    Position = 17,
                    Name = "HasHandlingUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasHandlingUnit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasHandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HasHandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, bool>
                {
                    // IncludeVirtual and IncludeTransit are plain bool, so both non-nullable flags
                    // are set, as they must be for a value type that cannot hold null.
                    Position = 18,
                    Name = "IncludeVirtual",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeVirtual,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeVirtual = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("IncludeVirtual", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, bool>
                {
                    Position = 19,
                    Name = "IncludeTransit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeTransit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeTransit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("IncludeTransit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // This is the last entry, at Position 20, so the array holds 21 shapes. A
                    // property appended after it takes Position 21.
                    Position = 20,
                    Name = "MinLayingDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.InventoryFilter)obj).MinLayingDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).MinLayingDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("MinLayingDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
        }
    }
}
