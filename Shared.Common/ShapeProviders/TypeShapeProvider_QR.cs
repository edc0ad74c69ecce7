using PolyType.Abstractions;
using PolyType.SourceGenModel;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using ProductionRunSupplyBatch = Shared.Common.Entities.ProductionRunSupplyBatch;
using EggDefect = Shared.Common.Entities.EggDefect;
using Terminal = Shared.Common.Entities.Terminal;
using EggGrader = Shared.Common.Entities.EggGrader;
using ActivityStatus = Shared.Common.Entities.ActivityStatus;
using LotType = Shared.Common.Entities.LotType;
using DocumentLine = Shared.Common.Entities.DocumentLine;
using TerminalTemplateScreen = Shared.Common.Entities.TerminalTemplateScreen;
using EggGraderProductMapping = Shared.Common.Entities.EggGraderProductMapping;
using PropertyRequirement = Shared.Common.Enums.PropertyRequirement;
using HandlingUnitIdentifierScheme = Shared.Common.Enums.HandlingUnitIdentifierScheme;
using ProductionRunSupplyStatus = Shared.Common.Entities.ProductionRunSupplyStatus;
using ProductionState = Shared.Common.Entities.ProductionState;
using ProductionRunStatus = Shared.Common.Entities.ProductionRunStatus;
using ProductPackaging = Shared.Common.Entities.ProductPackaging;
using BOM = Shared.Common.Entities.BOM;
using TerminalTemplate = Shared.Common.Entities.TerminalTemplate;
using InfeedTypeCode = Shared.Common.Enums.InfeedTypeCode;
using BOMLine = Shared.Common.Entities.BOMLine;
using TerminalPrinter = Shared.Common.Entities.TerminalPrinter;
using OperationTypeCode = Shared.Common.Enums.OperationTypeCode;
using CustomerAddress = Shared.Common.Entities.CustomerAddress;
using TerminalScreen = Shared.Common.Entities.TerminalScreen;
using ProductHandlingUnitTypeMapping = Shared.Common.Entities.ProductHandlingUnitTypeMapping;
using ProductUom = Shared.Common.Entities.ProductUom;
using DocumentLineType = Shared.Common.Enums.DocumentLineType;
using Series = Shared.Common.Entities.Series;
using EggGraderType = Shared.Common.Entities.EggGraderType;
using HandlingUnit = Shared.Common.Entities.HandlingUnit;
using ProductionRunSupply = Shared.Common.Entities.ProductionRunSupply;
using ProductType = Shared.Common.Entities.ProductType;
using EggProducerType = Shared.Common.ValueObjects.EggProducerType;
using CustomerAddressTypeCode = Shared.Common.Enums.CustomerAddressTypeCode;
using OperationType = Shared.Common.ValueObjects.OperationType;
using Carrier = Shared.Common.Entities.Carrier;
using EggGraderProduct = Shared.Common.Entities.EggGraderProduct;
using PackSpecProduct = Shared.Common.Entities.PackSpecProduct;
using DocumentLineAllocation = Shared.Common.Entities.DocumentLineAllocation;
using HandlingUnitProduct = Shared.Common.Entities.HandlingUnitProduct;
using PackSpecMaterial = Shared.Common.Entities.PackSpecMaterial;
using PackSpec = Shared.Common.Entities.PackSpec;
using ProductionRunProductBatch = Shared.Common.Entities.ProductionRunProductBatch;
using DocumentStatusChange = Shared.Common.Entities.DocumentStatusChange;
using Location = Shared.Common.Entities.Location;
using PackSpecLevel = Shared.Common.Entities.PackSpecLevel;
using PackSpecOperationType = Shared.Common.Entities.PackSpecOperationType;
using LocationType = Shared.Common.Entities.LocationType;
using CarrierType = Shared.Common.ValueObjects.CarrierType;
using HandlingUnitType = Shared.Common.Entities.HandlingUnitType;
using Supplier = Shared.Common.Entities.Supplier;
using Country = Shared.Common.Entities.Country;
using PackSpecWarehouse = Shared.Common.Entities.PackSpecWarehouse;
using EggProducerTypeCode = Shared.Common.Enums.EggProducerTypeCode;
using Product = Shared.Common.Entities.Product;
using EggGrade = Shared.Common.Entities.EggGrade;
using ProductionRunProduct = Shared.Common.Entities.ProductionRunProduct;
using PackSpecMaterialType = Shared.Common.Enums.PackSpecMaterialType;
using Nerdbank.MessagePack;
using User = Shared.Common.Entities.User;
using ProductionRunBox = Shared.Common.Entities.ProductionRunBox;
using ProductEggSizeMapping = Shared.Common.Entities.ProductEggSizeMapping;
using DocumentTypeDocumentStatusMapping = Shared.Common.Entities.DocumentTypeDocumentStatusMapping;
using EggProductionSystem = Shared.Common.Entities.EggProductionSystem;
using TerminalDocumentTemplateRule = Shared.Common.Entities.TerminalDocumentTemplateRule;
using UOMCategory = Shared.Common.Entities.UOMCategory;
using EggGraderLayingHouse = Shared.Common.Entities.EggGraderLayingHouse;
using DocumentProductionBatch = Shared.Common.Entities.DocumentProductionBatch;
using CarrierTypeCode = Shared.Common.Enums.CarrierTypeCode;
using ProductPackagingLine = Shared.Common.Entities.ProductPackagingLine;
using ProductionBatch = Shared.Common.Entities.ProductionBatch;
using SupplierProductType = Shared.Common.Entities.SupplierProductType;
using StockTrackingType = Shared.Common.Entities.StockTrackingType;
using Customer = Shared.Common.Entities.Customer;
using Vehicle = Shared.Common.Entities.Vehicle;
using ProductSupplier = Shared.Common.Entities.ProductSupplier;
using TradeLot = Shared.Common.Entities.TradeLot;
using EggGraderEquipmentConsumable = Shared.Common.Entities.EggGraderEquipmentConsumable;
using Lot = Shared.Common.Entities.Lot;
using ProductionRun = Shared.Common.Entities.ProductionRun;
using DocumentStatus = Shared.Common.Entities.DocumentStatus;
using UOM = Shared.Common.Entities.UOM;
using PackagingMaterialAllocation = Shared.Common.Entities.PackagingMaterialAllocation;
using StockMovementType = Data.Entities.Enums.StockMovementType;
using UomType = Data.Entities.Enums.UomType;
using SupplierLayingHouse = Shared.Common.Entities.SupplierLayingHouse;
using EggSize = Shared.Common.Entities.EggSize;
using TerminalType = Shared.Common.Entities.TerminalType;
using DocumentType = Shared.Common.Entities.DocumentType;
using Employee = Shared.Common.Entities.Employee;
using Document = Shared.Common.Entities.Document;
using EggGraderEquipment = Shared.Common.Entities.EggGraderEquipment;
using Driver = Shared.Common.Entities.Driver;

#nullable enable

namespace PolyType.SourceGenerator
{
    [GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.1.1+e4aae38a39")]
    [ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        const BindingFlags __BindingFlags_Instance_All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const BindingFlags __BindingFlags_All = BindingFlags.Static | __BindingFlags_Instance_All;

        ITypeShape<List<ProductionRunSupplyBatch>>? __List_ProductionRunSupplyBatch;
        ITypeShape<List<Terminal>>? __List_Terminal;
        ITypeShape<List<DocumentLine>>? __List_DocumentLine;
        ITypeShape<List<TerminalTemplateScreen>>? __List_TerminalTemplateScreen;
        ITypeShape<List<EggGraderProductMapping>>? __List_EggGraderProductMapping;
        ITypeShape<List<ProductPackaging>>? __List_ProductPackaging;
        ITypeShape<List<BOM>>? __List_BOM;
        ITypeShape<List<BOMLine>>? __List_BOMLine;
        ITypeShape<List<TerminalPrinter>>? __List_TerminalPrinter;
        ITypeShape<List<CustomerAddress>>? __List_CustomerAddress;
        ITypeShape<List<ProductHandlingUnitTypeMapping>>? __List_ProductHandlingUnitTypeMapping;
        ITypeShape<List<ProductUom>>? __List_ProductUom;
        ITypeShape<List<ProductionRunSupply>>? __List_ProductionRunSupply;
        ITypeShape<List<EggGraderProduct>>? __List_EggGraderProduct;
        ITypeShape<List<PackSpecProduct>>? __List_PackSpecProduct;
        ITypeShape<List<DocumentLineAllocation>>? __List_DocumentLineAllocation;
        ITypeShape<List<HandlingUnitProduct>>? __List_HandlingUnitProduct;
        ITypeShape<List<PackSpecMaterial>>? __List_PackSpecMaterial;
        ITypeShape<List<ProductionRunProductBatch>>? __List_ProductionRunProductBatch;
        ITypeShape<List<DocumentStatusChange>>? __List_DocumentStatusChange;
        ITypeShape<List<Location>>? __List_Location;
        ITypeShape<List<PackSpecLevel>>? __List_PackSpecLevel;
        ITypeShape<List<PackSpecOperationType>>? __List_PackSpecOperationType;
        ITypeShape<List<PackSpecWarehouse>>? __List_PackSpecWarehouse;
        ITypeShape<List<Product>>? __List_Product;
        ITypeShape<List<ProductionRunProduct>>? __List_ProductionRunProduct;
        ITypeShape<List<ProductionRunBox>>? __List_ProductionRunBox;
        ITypeShape<List<ProductEggSizeMapping>>? __List_ProductEggSizeMapping;
        ITypeShape<List<DocumentTypeDocumentStatusMapping>>? __List_DocumentTypeDocumentStatusMapping;
        ITypeShape<List<TerminalDocumentTemplateRule>>? __List_TerminalDocumentTemplateRule;
        ITypeShape<List<EggGraderLayingHouse>>? __List_EggGraderLayingHouse;
        ITypeShape<List<DocumentProductionBatch>>? __List_DocumentProductionBatch;
        ITypeShape<List<ProductPackagingLine>>? __List_ProductPackagingLine;
        ITypeShape<List<ProductionBatch>>? __List_ProductionBatch;
        ITypeShape<List<SupplierProductType>>? __List_SupplierProductType;
        ITypeShape<List<ProductSupplier>>? __List_ProductSupplier;
        ITypeShape<List<EggGraderEquipmentConsumable>>? __List_EggGraderEquipmentConsumable;
        ITypeShape<List<UOM>>? __List_UOM;
        ITypeShape<List<PackagingMaterialAllocation>>? __List_PackagingMaterialAllocation;
        ITypeShape<List<SupplierLayingHouse>>? __List_SupplierLayingHouse;
        ITypeShape<List<Document>>? __List_Document;
        ITypeShape<List<EggGraderEquipment>>? __List_EggGraderEquipment;
        ITypeShape<int>? __Int32;
        ITypeShape<ProductionRunSupplyBatch>? __ProductionRunSupplyBatch;
        ITypeShape<EggDefect>? __EggDefect;
        ITypeShape<Terminal>? __Terminal;
        ITypeShape<EggGrader>? __EggGrader;
        ITypeShape<ActivityStatus>? __ActivityStatus;
        ITypeShape<LotType>? __LotType;
        ITypeShape<DocumentLine>? __DocumentLine;
        ITypeShape<TerminalTemplateScreen>? __TerminalTemplateScreen;
        ITypeShape<EggGraderProductMapping>? __EggGraderProductMapping;
        ITypeShape<PropertyRequirement>? __PropertyRequirement;
        ITypeShape<HandlingUnitIdentifierScheme>? __HandlingUnitIdentifierScheme;
        ITypeShape<ProductionRunSupplyStatus>? __ProductionRunSupplyStatus;
        const ulong __RequiredMembersMask_ProductionRunSupplyStatus = 7;
        ITypeShape<ProductionState>? __ProductionState;
        const ulong __RequiredMembersMask_ProductionState = 7;
        ITypeShape<ProductionRunStatus>? __ProductionRunStatus;
        ITypeShape<ProductPackaging>? __ProductPackaging;
        ITypeShape<BOM>? __BOM;
        ITypeShape<TerminalTemplate>? __TerminalTemplate;
        ITypeShape<InfeedTypeCode>? __InfeedTypeCode;
        ITypeShape<BOMLine>? __BOMLine;
        ITypeShape<TerminalPrinter>? __TerminalPrinter;
        ITypeShape<OperationTypeCode>? __OperationTypeCode;
        ITypeShape<CustomerAddress>? __CustomerAddress;
        ITypeShape<Guid>? __Guid;
        ITypeShape<TerminalScreen>? __TerminalScreen;
        ITypeShape<ProductHandlingUnitTypeMapping>? __ProductHandlingUnitTypeMapping;
        ITypeShape<ProductUom>? __ProductUom;
        ITypeShape<DocumentLineType>? __DocumentLineType;
        ITypeShape<Series>? __Series;
        ITypeShape<EggGraderType>? __EggGraderType;
        ITypeShape<HandlingUnit>? __HandlingUnit;
        ITypeShape<ProductionRunSupply>? __ProductionRunSupply;
        ITypeShape<ProductType>? __ProductType;
        ITypeShape<EggProducerType>? __EggProducerType;
        ITypeShape<CustomerAddressTypeCode>? __CustomerAddressTypeCode;
        ITypeShape<double>? __Double;
        ITypeShape<OperationType>? __OperationType;
        ITypeShape<Carrier>? __Carrier;
        ITypeShape<EggGraderProduct>? __EggGraderProduct;
        ITypeShape<PackSpecProduct>? __PackSpecProduct;
        ITypeShape<DocumentLineAllocation>? __DocumentLineAllocation;
        ITypeShape<string>? __String;
        ITypeShape<HandlingUnitProduct>? __HandlingUnitProduct;
        ITypeShape<PackSpecMaterial>? __PackSpecMaterial;
        ITypeShape<PackSpec>? __PackSpec;
        ITypeShape<ProductionRunProductBatch>? __ProductionRunProductBatch;
        ITypeShape<ulong>? __UInt64;
        ITypeShape<DocumentStatusChange>? __DocumentStatusChange;
        ITypeShape<Location>? __Location;
        ITypeShape<PackSpecLevel>? __PackSpecLevel;
        ITypeShape<PackSpecOperationType>? __PackSpecOperationType;
        ITypeShape<LocationType>? __LocationType;
        ITypeShape<CarrierType>? __CarrierType;
        ITypeShape<HandlingUnitType>? __HandlingUnitType;
        ITypeShape<Supplier>? __Supplier;
        ITypeShape<Country>? __Country;
        const ulong __RequiredMembersMask_Country = 15;
        ITypeShape<decimal>? __Decimal;
        ITypeShape<PackSpecWarehouse>? __PackSpecWarehouse;
        ITypeShape<EggProducerTypeCode>? __EggProducerTypeCode;
        ITypeShape<Product>? __Product;
        ITypeShape<DateTime>? __DateTime;
        ITypeShape<EggGrade>? __EggGrade;
        ITypeShape<ProductionRunProduct>? __ProductionRunProduct;
        ITypeShape<PackSpecMaterialType>? __PackSpecMaterialType;
        ITypeShape<User>? __User;
        ITypeShape<ProductionRunBox>? __ProductionRunBox;
        ITypeShape<ProductEggSizeMapping>? __ProductEggSizeMapping;
        ITypeShape<DocumentTypeDocumentStatusMapping>? __DocumentTypeDocumentStatusMapping;
        ITypeShape<EggProductionSystem>? __EggProductionSystem;
        ITypeShape<TerminalDocumentTemplateRule>? __TerminalDocumentTemplateRule;
        ITypeShape<UOMCategory>? __UOMCategory;
        ITypeShape<EggGraderLayingHouse>? __EggGraderLayingHouse;
        ITypeShape<DocumentProductionBatch>? __DocumentProductionBatch;
        ITypeShape<CarrierTypeCode>? __CarrierTypeCode;
        ITypeShape<ProductPackagingLine>? __ProductPackagingLine;
        ITypeShape<bool>? __Boolean;
        ITypeShape<ProductionBatch>? __ProductionBatch;
        ITypeShape<long>? __Int64;
        ITypeShape<SupplierProductType>? __SupplierProductType;
        ITypeShape<StockTrackingType>? __StockTrackingType;
        ITypeShape<Customer>? __Customer;
        ITypeShape<Vehicle>? __Vehicle;
        ITypeShape<ProductSupplier>? __ProductSupplier;
        ITypeShape<TradeLot>? __TradeLot;
        ITypeShape<EggGraderEquipmentConsumable>? __EggGraderEquipmentConsumable;
        ITypeShape<Lot>? __Lot;
        ITypeShape<ProductionRun>? __ProductionRun;
        ITypeShape<DocumentStatus>? __DocumentStatus;
        ITypeShape<UOM>? __UOM;
        ITypeShape<PackagingMaterialAllocation>? __PackagingMaterialAllocation;
        ITypeShape<StockMovementType>? __StockMovementType;
        ITypeShape<UomType>? __UomType;
        ITypeShape<SupplierLayingHouse>? __SupplierLayingHouse;
        ITypeShape<EggSize>? __EggSize;
        ITypeShape<TerminalType>? __TerminalType;
        ITypeShape<DocumentType>? __DocumentType;
        ITypeShape<Employee>? __Employee;
        ITypeShape<Document>? __Document;
        ITypeShape<EggGraderEquipment>? __EggGraderEquipment;
        ITypeShape<Driver>? __Driver;
        ITypeShape<int?>? __Nullable_Int32;
        ITypeShape<InfeedTypeCode?>? __Nullable_InfeedTypeCode;
        ITypeShape<Guid?>? __Nullable_Guid;
        ITypeShape<decimal?>? __Nullable_Decimal;
        ITypeShape<EggProducerTypeCode?>? __Nullable_EggProducerTypeCode;
        ITypeShape<DateTime?>? __Nullable_DateTime;
        ITypeShape<long?>? __Nullable_Int64;
        ITypeShape<StockMovementType?>? __Nullable_StockMovementType;

        TypeShapeProvider_QR() { }

        private T __Init_Singleton<T>(ref T? field, T value) where T : class =>
            global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;

        public override ITypeShape? GetTypeShape(Type type)
        {
            switch (type?.ToString())
            {
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]":
                    return Create_List_ProductionRunSupplyBatch(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]":
                    return Create_List_Terminal(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]":
                    return Create_List_DocumentLine(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]":
                    return Create_List_TerminalTemplateScreen(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]":
                    return Create_List_EggGraderProductMapping(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]":
                    return Create_List_ProductPackaging(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.BOM]":
                    return Create_List_BOM(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]":
                    return Create_List_BOMLine(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]":
                    return Create_List_TerminalPrinter(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]":
                    return Create_List_CustomerAddress(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]":
                    return Create_List_ProductHandlingUnitTypeMapping(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]":
                    return Create_List_ProductUom(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]":
                    return Create_List_ProductionRunSupply(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]":
                    return Create_List_EggGraderProduct(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]":
                    return Create_List_PackSpecProduct(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]":
                    return Create_List_DocumentLineAllocation(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]":
                    return Create_List_HandlingUnitProduct(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]":
                    return Create_List_PackSpecMaterial(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]":
                    return Create_List_ProductionRunProductBatch(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]":
                    return Create_List_DocumentStatusChange(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Location]":
                    return Create_List_Location(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]":
                    return Create_List_PackSpecLevel(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]":
                    return Create_List_PackSpecOperationType(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]":
                    return Create_List_PackSpecWarehouse(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Product]":
                    return Create_List_Product(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]":
                    return Create_List_ProductionRunProduct(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]":
                    return Create_List_ProductionRunBox(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]":
                    return Create_List_ProductEggSizeMapping(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]":
                    return Create_List_DocumentTypeDocumentStatusMapping(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]":
                    return Create_List_TerminalDocumentTemplateRule(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]":
                    return Create_List_EggGraderLayingHouse(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]":
                    return Create_List_DocumentProductionBatch(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]":
                    return Create_List_ProductPackagingLine(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]":
                    return Create_List_ProductionBatch(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]":
                    return Create_List_SupplierProductType(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]":
                    return Create_List_ProductSupplier(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]":
                    return Create_List_EggGraderEquipmentConsumable(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.UOM]":
                    return Create_List_UOM(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]":
                    return Create_List_PackagingMaterialAllocation(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierLayingHouse]":
                    return Create_List_SupplierLayingHouse(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Document]":
                    return Create_List_Document(type);
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]":
                    return Create_List_EggGraderEquipment(type);
                case "System.Int32":
                    return Create_Int32(type);
                case "Shared.Common.Entities.ProductionRunSupplyBatch":
                    return Create_ProductionRunSupplyBatch(type);
                case "Shared.Common.Entities.EggDefect":
                    return Create_EggDefect(type);
                case "Shared.Common.Entities.Terminal":
                    return Create_Terminal(type);
                case "Shared.Common.Entities.EggGrader":
                    return Create_EggGrader(type);
                case "Shared.Common.Entities.ActivityStatus":
                    return Create_ActivityStatus(type);
                case "Shared.Common.Entities.LotType":
                    return Create_LotType(type);
                case "Shared.Common.Entities.DocumentLine":
                    return Create_DocumentLine(type);
                case "Shared.Common.Entities.TerminalTemplateScreen":
                    return Create_TerminalTemplateScreen(type);
                case "Shared.Common.Entities.EggGraderProductMapping":
                    return Create_EggGraderProductMapping(type);
                case "Shared.Common.Enums.PropertyRequirement":
                    return Create_PropertyRequirement(type);
                case "Shared.Common.Enums.HandlingUnitIdentifierScheme":
                    return Create_HandlingUnitIdentifierScheme(type);
                case "Shared.Common.Entities.ProductionRunSupplyStatus":
                    return Create_ProductionRunSupplyStatus(type);
                case "Shared.Common.Entities.ProductionState":
                    return Create_ProductionState(type);
                case "Shared.Common.Entities.ProductionRunStatus":
                    return Create_ProductionRunStatus(type);
                case "Shared.Common.Entities.ProductPackaging":
                    return Create_ProductPackaging(type);
                case "Shared.Common.Entities.BOM":
                    return Create_BOM(type);
                case "Shared.Common.Entities.TerminalTemplate":
                    return Create_TerminalTemplate(type);
                case "Shared.Common.Enums.InfeedTypeCode":
                    return Create_InfeedTypeCode(type);
                case "Shared.Common.Entities.BOMLine":
                    return Create_BOMLine(type);
                case "Shared.Common.Entities.TerminalPrinter":
                    return Create_TerminalPrinter(type);
                case "Shared.Common.Enums.OperationTypeCode":
                    return Create_OperationTypeCode(type);
                case "Shared.Common.Entities.CustomerAddress":
                    return Create_CustomerAddress(type);
                case "System.Guid":
                    return Create_Guid(type);
                case "Shared.Common.Entities.TerminalScreen":
                    return Create_TerminalScreen(type);
                case "Shared.Common.Entities.ProductHandlingUnitTypeMapping":
                    return Create_ProductHandlingUnitTypeMapping(type);
                case "Shared.Common.Entities.ProductUom":
                    return Create_ProductUom(type);
                case "Shared.Common.Enums.DocumentLineType":
                    return Create_DocumentLineType(type);
                case "Shared.Common.Entities.Series":
                    return Create_Series(type);
                case "Shared.Common.Entities.EggGraderType":
                    return Create_EggGraderType(type);
                case "Shared.Common.Entities.HandlingUnit":
                    return Create_HandlingUnit(type);
                case "Shared.Common.Entities.ProductionRunSupply":
                    return Create_ProductionRunSupply(type);
                case "Shared.Common.Entities.ProductType":
                    return Create_ProductType(type);
                case "Shared.Common.ValueObjects.EggProducerType":
                    return Create_EggProducerType(type);
                case "Shared.Common.Enums.CustomerAddressTypeCode":
                    return Create_CustomerAddressTypeCode(type);
                case "System.Double":
                    return Create_Double(type);
                case "Shared.Common.ValueObjects.OperationType":
                    return Create_OperationType(type);
                case "Shared.Common.Entities.Carrier":
                    return Create_Carrier(type);
                case "Shared.Common.Entities.EggGraderProduct":
                    return Create_EggGraderProduct(type);
                case "Shared.Common.Entities.PackSpecProduct":
                    return Create_PackSpecProduct(type);
                case "Shared.Common.Entities.DocumentLineAllocation":
                    return Create_DocumentLineAllocation(type);
                case "System.String":
                    return Create_String(type);
                case "Shared.Common.Entities.HandlingUnitProduct":
                    return Create_HandlingUnitProduct(type);
                case "Shared.Common.Entities.PackSpecMaterial":
                    return Create_PackSpecMaterial(type);
                case "Shared.Common.Entities.PackSpec":
                    return Create_PackSpec(type);
                case "Shared.Common.Entities.ProductionRunProductBatch":
                    return Create_ProductionRunProductBatch(type);
                case "System.UInt64":
                    return Create_UInt64(type);
                case "Shared.Common.Entities.DocumentStatusChange":
                    return Create_DocumentStatusChange(type);
                case "Shared.Common.Entities.Location":
                    return Create_Location(type);
                case "Shared.Common.Entities.PackSpecLevel":
                    return Create_PackSpecLevel(type);
                case "Shared.Common.Entities.PackSpecOperationType":
                    return Create_PackSpecOperationType(type);
                case "Shared.Common.Entities.LocationType":
                    return Create_LocationType(type);
                case "Shared.Common.ValueObjects.CarrierType":
                    return Create_CarrierType(type);
                case "Shared.Common.Entities.HandlingUnitType":
                    return Create_HandlingUnitType(type);
                case "Shared.Common.Entities.Supplier":
                    return Create_Supplier(type);
                case "Shared.Common.Entities.Country":
                    return Create_Country(type);
                case "System.Decimal":
                    return Create_Decimal(type);
                case "Shared.Common.Entities.PackSpecWarehouse":
                    return Create_PackSpecWarehouse(type);
                case "Shared.Common.Enums.EggProducerTypeCode":
                    return Create_EggProducerTypeCode(type);
                case "Shared.Common.Entities.Product":
                    return Create_Product(type);
                case "System.DateTime":
                    return Create_DateTime(type);
                case "Shared.Common.Entities.EggGrade":
                    return Create_EggGrade(type);
                case "Shared.Common.Entities.ProductionRunProduct":
                    return Create_ProductionRunProduct(type);
                case "Shared.Common.Enums.PackSpecMaterialType":
                    return Create_PackSpecMaterialType(type);
                case "Shared.Common.Entities.User":
                    return Create_User(type);
                case "Shared.Common.Entities.ProductionRunBox":
                    return Create_ProductionRunBox(type);
                case "Shared.Common.Entities.ProductEggSizeMapping":
                    return Create_ProductEggSizeMapping(type);
                case "Shared.Common.Entities.DocumentTypeDocumentStatusMapping":
                    return Create_DocumentTypeDocumentStatusMapping(type);
                case "Shared.Common.Entities.EggProductionSystem":
                    return Create_EggProductionSystem(type);
                case "Shared.Common.Entities.TerminalDocumentTemplateRule":
                    return Create_TerminalDocumentTemplateRule(type);
                case "Shared.Common.Entities.UOMCategory":
                    return Create_UOMCategory(type);
                case "Shared.Common.Entities.EggGraderLayingHouse":
                    return Create_EggGraderLayingHouse(type);
                case "Shared.Common.Entities.DocumentProductionBatch":
                    return Create_DocumentProductionBatch(type);
                case "Shared.Common.Enums.CarrierTypeCode":
                    return Create_CarrierTypeCode(type);
                case "Shared.Common.Entities.ProductPackagingLine":
                    return Create_ProductPackagingLine(type);
                case "System.Boolean":
                    return Create_Boolean(type);
                case "Shared.Common.Entities.ProductionBatch":
                    return Create_ProductionBatch(type);
                case "System.Int64":
                    return Create_Int64(type);
                case "Shared.Common.Entities.SupplierProductType":
                    return Create_SupplierProductType(type);
                case "Shared.Common.Entities.StockTrackingType":
                    return Create_StockTrackingType(type);
                case "Shared.Common.Entities.Customer":
                    return Create_Customer(type);
                case "Shared.Common.Entities.Vehicle":
                    return Create_Vehicle(type);
                case "Shared.Common.Entities.ProductSupplier":
                    return Create_ProductSupplier(type);
                case "Shared.Common.Entities.TradeLot":
                    return Create_TradeLot(type);
                case "Shared.Common.Entities.EggGraderEquipmentConsumable":
                    return Create_EggGraderEquipmentConsumable(type);
                case "Shared.Common.Entities.Lot":
                    return Create_Lot(type);
                case "Shared.Common.Entities.ProductionRun":
                    return Create_ProductionRun(type);
                case "Shared.Common.Entities.DocumentStatus":
                    return Create_DocumentStatus(type);
                case "Shared.Common.Entities.UOM":
                    return Create_UOM(type);
                case "Shared.Common.Entities.PackagingMaterialAllocation":
                    return Create_PackagingMaterialAllocation(type);
                case "Data.Entities.Enums.StockMovementType":
                    return Create_StockMovementType(type);
                case "Data.Entities.Enums.UomType":
                    return Create_UomType(type);
                case "Shared.Common.Entities.SupplierLayingHouse":
                    return Create_SupplierLayingHouse(type);
                case "Shared.Common.Entities.EggSize":
                    return Create_EggSize(type);
                case "Shared.Common.Entities.TerminalType":
                    return Create_TerminalType(type);
                case "Shared.Common.Entities.DocumentType":
                    return Create_DocumentType(type);
                case "Shared.Common.Entities.Employee":
                    return Create_Employee(type);
                case "Shared.Common.Entities.Document":
                    return Create_Document(type);
                case "Shared.Common.Entities.EggGraderEquipment":
                    return Create_EggGraderEquipment(type);
                case "Shared.Common.Entities.Driver":
                    return Create_Driver(type);
                case "System.Nullable`1[System.Int32]":
                    return Create_Nullable_Int32(type);
                case "System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]":
                    return Create_Nullable_InfeedTypeCode(type);
                case "System.Nullable`1[System.Guid]":
                    return Create_Nullable_Guid(type);
                case "System.Nullable`1[System.Decimal]":
                    return Create_Nullable_Decimal(type);
                case "System.Nullable`1[Shared.Common.Enums.EggProducerTypeCode]":
                    return Create_Nullable_EggProducerTypeCode(type);
                case "System.Nullable`1[System.DateTime]":
                    return Create_Nullable_DateTime(type);
                case "System.Nullable`1[System.Int64]":
                    return Create_Nullable_Int64(type);
                case "System.Nullable`1[Data.Entities.Enums.StockMovementType]":
                    return Create_Nullable_StockMovementType(type);
                default:
                    return null;
            }
        }

        public ITypeShape<List<ProductionRunSupplyBatch>> List_ProductionRunSupplyBatch => __List_ProductionRunSupplyBatch ?? __Init_Singleton(ref __List_ProductionRunSupplyBatch, __Create_List_ProductionRunSupplyBatch());
    }
}
