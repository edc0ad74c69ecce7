/*
 * Drives a MudBlazor dialog that edits one allocation of a document line and returns the edited
 * allocation on confirm. Initialization loads the pallet handling unit type and the company, then
 * wraps the allocation in a model. It then branches on the document's operation type. Outgoing
 * documents load stock levels at the origin location and derive the lot and packaging lists from
 * them, while other documents prepare an empty lot for lot-tracked products. The stock level
 * search fills the model from a picked level, the quantity helpers edit the allocation directly,
 * and a nested dialog can add and save a supplier laying house. Confirm runs Validate, which for
 * outgoing documents checks the quantity against available stock in the levels already loaded.
 */
using MudBlazor;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;
using Shared.Common.Validators;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace Server.Client.Dialogs;

public partial class DocumentLineAllocationDetailDialog
{

    private Company _company = null!;
    
    private HandlingUnitType _palletHandlingUnitType = null!;

    /// <summary>
    /// Reference quantity for the difference display, set at the end of initialization: the line's
    /// ordered quantity, or the allocation's own quantity when nothing was ordered.
    /// </summary>
    private decimal OriginalQuantity;
    
    [Inject]
    private IUOMService UOMService { get; set; } = null!;
    
    [Inject]
    private ISupplierService SupplierService { get; set; } = null!;
    
    [Inject]
    private ISequenceCounterService SequenceCounterService { get; set; } = null!; 
    
    [Inject]
    private ISnackbar Snackbar { get; set; } = null!;
    
    [Inject]
    private ILotService LotService { get; set; } = null!;

    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    
    [Inject]
    private IInventoryService InventoryService { get; set; } = null!;
    
    [Inject]
    private IHandlingUnitTypeService HandlingUnitTypeService{ get; set; } = null!;
    
    [Inject]
    private IHandlingUnitService HandlingUnitService{ get; set; } = null!;
    
    [Inject]
    private IDialogService DialogService{ get; set; } = null!;
    
    [Inject]
    private ICompanyService CompanyService { get; set; } = null!;


    /// <summary>
    /// Created once per dialog instance. LotValidator checks lot attributes in Validate, and
    /// EggProducerCodeValidator filters supplier codes in RefreshEggproducerCodes.
    /// </summary>
    protected EggProducerCodeValidator EggProducerCodeValidator { get; } = new();
    protected DocumentLineAllocationValidator DocumentLineAllocationValidator { get; } = new();
    protected LotValidator LotValidator { get; } = new();

    /// <summary>
    /// Filled only for outgoing documents, from AllStockLevels.
    /// </summary>
    protected List<Lot> Lots = [];
    protected List<Lot> AvailableLots = [];
    protected List<StockLevel> AllStockLevels = [];
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = null!;
    [Parameter]
    public required Document Document { get; set; }
    [Parameter]
    public required DocumentLine DocumentLine { get; set; }
    [Parameter]
    public required DocumentLineAllocation DocumentLineAllocation { get; set; }
    [Parameter]
    public required List<HandlingUnit> HandlingUnits      {get; set;}
    
    
    
    protected DocumentLineAllocationModel? DocumentLineAllocationModel { get; set; }
    
    /// <summary>
    /// Positive when the allocation is below the reference, for example ordered 10 and allocated 7
    /// gives 3; negative when over-allocated.
    /// </summary>
    protected decimal QuantityDifference { get { return OriginalQuantity - DocumentLineAllocation.Quantity; } }

    private string QuantityDifferenceStr
    {
        get
        {
            if (QuantityDifference == 0)
            {
                // A non-breaking space rather than an empty string, so the element showing the
                // difference keeps its height when there is none.
                return "\u00A0";
            }
            return QuantityDifference.ToString("R");
        }
    }

    /// <summary>
    /// Opens a full-screen stock level search limited to the allocation's product at the document's
    /// origin location. Returns null when the model or origin is missing, when the dialog is
    /// dismissed, or when it returns anything other than a StockLevel.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel()
    {
        if (DocumentLineAllocationModel == null) return null;
        if (Document.OriginLocation == null) return null;
        
        var options = new DialogOptions { FullScreen = true };
        var filter = new InventoryFilter()
        {
            ProductId = DocumentLineAllocationModel.Product.Id,
            LocationIds = new List<Guid>(1){Document.OriginLocation.Id!.Value}
        };
        
        var parameters = new DialogParameters<StockLevelSearchDialog>
        {
            { x => x.InventoryFilter , filter}
        };
        
        var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null,parameters, options);
        
        // ReSharper disable once MergeIntoPattern
        var result = await dialog.Result;
        if (result == null || result.Data == null || 
            result.Data is not StockLevel stockLevel) return null;

        return stockLevel;
    }

    /// <summary>
    /// Applies a picked stock level to the model; nothing changes when the search returns null.
    /// </summary>
    protected async Task ChangeStockLevel()
    {
        if (DocumentLineAllocationModel == null) return;

        var stockLevel = await SearchStockLevel();

        if (stockLevel == null) return;

        DocumentLineAllocationModel.OriginLocation = stockLevel.Location;
            
        // Lot and packaging are looked up by id in the lists built from AllStockLevels, so the
        // selects get the same instances. One that is not found in those lists becomes null.
        DocumentLineAllocationModel.Lot = stockLevel.Lot == null?null:Lots.FirstOrDefault(x => x.Id == stockLevel.Lot.Id);
        DocumentLineAllocationModel.ProductPackaging = stockLevel.ProductPackaging == null?null:ProductPackagings.FirstOrDefault(x => x.Id == stockLevel.ProductPackaging.Id);
        DocumentLineAllocationModel.OriginHandlingUnit = stockLevel.HandlingUnit;
        DocumentLineAllocationModel.UOM = stockLevel.UOM;

        // When the picked handling unit holds exactly one stock level, the whole unit is taken: it
        // also becomes the destination, and the quantity is set to that level's full quantity.
        // Units holding several levels keep the current quantity and destination.
        if (stockLevel.HandlingUnit != null)
        {
            var stockLevels = await InventoryService.GetStockLevelsAsync(new InventoryFilter()
            {
                HandlingUnitId = stockLevel.HandlingUnit.Id
            });

            if (stockLevels.Count == 1)
            {
                DocumentLineAllocationModel.DestinationHandlingUnit = stockLevel.HandlingUnit;
                DocumentLineAllocationModel.Quantity = stockLevels[0].Quantity;
            }
        }
    }
    
    
    protected override async Task OnInitializedAsync()
    {
        // Required parameters are rechecked here; if one is missing, the dialog shows an error and
        // closes instead of failing later.
        if (Document == null || DocumentLine == null || DocumentLineAllocation == null)
        {
            Snackbar.Add("Erro interno", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            MudDialog.Close();
            return;
        }
        var handlingUnitTypes = await HandlingUnitTypeService.GetAllAsync();
        // First throws if no handling unit type has the pallet code, so initialization stops
        // there.
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
        _company = await CompanyService.GetAsync();
        
        // The model must exist before RefreshAllStockLevels runs, because that method reads the
        // model's product id.
        DocumentLineAllocationModel = new DocumentLineAllocationModel(DocumentLineAllocation);
        
        if (Document.DocumentType.OperationType == OperationType.Outgoing) 
        {
            // Order matters: lots and packagings are both derived from AllStockLevels, so that
            // list is loaded first.
            await RefreshAllStockLevels();
            await RefreshLots();
            await RefreshProductPackagings();

            if (DocumentLineAllocation.Lot != null)
            {
                // A lot without an id is not a stored lot and is dropped.
                if (!DocumentLineAllocation.Lot.Id.HasValue)
                {
                    DocumentLineAllocation.Lot = null;
                }
                // A saved lot takes its instance in Lots, as the lot select compares by reference.
                else DocumentLineAllocation.Lot = Lots.FirstOrDefault(x => x.Id == DocumentLineAllocation.Lot.Id) ?? DocumentLineAllocation.Lot;
            }
        }
        // Other documents describe a new lot, so a lot-tracked allocation without one gets an empty
        // lot of the product type's lot type for the lot fields to fill.
        else if (DocumentLineAllocation.Product.StockTrackingType.Code == "lot")
        {
            DocumentLineAllocation.Lot ??= new Lot { LotType = DocumentLineAllocation.Product.ProductType?.LotType };
        }
        RefreshEggproducerCodes();
        // A zero ordered quantity is taken as no order, so the allocation's quantity at opening
        // becomes the reference.
        OriginalQuantity = DocumentLine.OrderedQuantity == 0?DocumentLineAllocation.Quantity: DocumentLine.OrderedQuantity;
        
        StateHasChanged();
    }

    private async Task RefreshAllStockLevels()
    {
        // Needs a model with a product id and an origin location with an id; the null-forgiving
        // accesses throw otherwise.
        var filter = new InventoryFilter()
        {
            ProductId = DocumentLineAllocationModel!.ProductId!.Value,
            LocationIds = new List<Guid>(1){Document.OriginLocation!.Id!.Value}
        };
        AllStockLevels = await InventoryService.GetStockLevelsAsync(filter);
    }

    private async Task RefreshLots()
    {
        // Keeps one instance per lot id, taken from the first stock level that carries each lot.
        Lots = AllStockLevels.Where(x => x.Lot != null).Select(x => x.Lot!).DistinctBy(x => x.Id).ToList();
    }

    private async Task RefreshProductPackagings()
    {
        ProductPackagings = AllStockLevels.Where(x => x.ProductPackaging != null).Select(x => x.ProductPackaging!).DistinctBy(x => x.Id).ToList();
    }

    /// <summary>
    /// Fills EggProducerCodes only for lot-tracked products on non-outgoing documents, and only
    /// when the lot uses the code and the product has a production system. Each supplier laying
    /// house code must pass the validator and must start with the production system's code as text:
    /// a system code whose text is 2 keeps only codes beginning with 2. Matches are appended
    /// without clearing the list first.
    /// </summary>
    private void RefreshEggproducerCodes()
    {
        if (DocumentLineAllocation.Product.StockTrackingType.Code == "lot" && 
            Document.DocumentType.OperationType != OperationType.Outgoing)
        {
            if(DocumentLineAllocation.Lot.EggProducerCodeRequirement != PropertyRequirement.Unused &&
               DocumentLineAllocation.Product.EggProductionSystem != null )
            {
                var eggProductionSystem = DocumentLineAllocation.Product.EggProductionSystem;
                foreach (var supplierLayingHouse in Document.Supplier?.SupplierLayingHouses ?? [])
                {
                    var eggProducerCode = supplierLayingHouse.EggProducerCode;

                    if (EggProducerCodeValidator.Validate(eggProducerCode))
                    {
                        if (eggProductionSystem.Code.ToString() == eggProducerCode.Substring(0, 1))
                        {
                            EggProducerCodes.Add(supplierLayingHouse.EggProducerCode);
                        }
                    }
                }
            }
        }
    }
    
    List<string> EggProducerCodes = [];
    
    List<ProductPackaging> ProductPackagings = [];
    
    private async Task SelectText(FocusEventArgs args)
    {
        // Selects the whole content of the focused element, so typing replaces the value instead
        // of appending to it.
        await JSRuntime.InvokeVoidAsync("eval", "document.activeElement.select()");
    }


    /// <summary>
    /// Asks for a new producer code for the given production system; returns null when the dialog
    /// is dismissed or its result is not a string.
    /// </summary>
    private async Task<string?> ShowEggProducerCodeDialog(EggProductionSystem eggProductionSystem)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter  };
        var parameters = new DialogParameters<NewEggProducerCodeDialog>
        {
            { x => x.EggProductionSystem, eggProductionSystem }
        };
        
        var dialog = await DialogService.ShowAsync<NewEggProducerCodeDialog>(null,parameters, options);
        
        // ReSharper disable once MergeIntoPattern
        var result = await dialog.Result;
        if (result == null || result.Data == null || 
            result.Data is not string eggProducerCode) return null;

        return eggProducerCode;
    }
    
    
    
    private void SetQuantity(decimal quantity)
    {
        DocumentLineAllocation.Quantity = quantity;
        StateHasChanged();
    }
    
    private void AdjustQuantity(decimal quantity)
    {
        // Clamped at zero: a quantity of 2 adjusted by -5 gives 0, which Validate later rejects.
        DocumentLineAllocation.Quantity = Math.Max(DocumentLineAllocation.Quantity + quantity,0);
        StateHasChanged();
    }

    private async Task AddSupplierLayingHouse()
    {
        StateHasChanged();
        
        // Any missing piece (supplier laying houses, lot or production system) ends the method
        // before the dialog opens.
        if (Document.Supplier?.SupplierLayingHouses == null) return;
        if (DocumentLineAllocation.Lot == null) return;
        if (DocumentLineAllocation.Product?.EggProductionSystem == null) return;
        
        var eggProducerCode = await ShowEggProducerCodeDialog(DocumentLineAllocation.Product.EggProductionSystem);
        
        if (eggProducerCode == null) return;
        
        // The supplier is reloaded with SupplierUtil.Includes and saved with the new laying house.
        // Only after the save returns is the house also added to the document's in-memory supplier
        // and the code set on the lot. A failing load or save shows its message and leaves the
        // document and the lot as they were.
        try
        {
            var newSupplierLayingHouse = new SupplierLayingHouse()
                {SupplierId = Document.Supplier.Id, EggProducerCode = eggProducerCode};
            
            var supplier = await SupplierService.FindByIdAsync(Document.Supplier.Id!.Value, SupplierUtil.Includes);
            
            supplier!.SupplierLayingHouses.Add(newSupplierLayingHouse);
            await SupplierService.SaveAsync(supplier);

            Document.Supplier.SupplierLayingHouses.Add(newSupplierLayingHouse);

            DocumentLineAllocation.Lot.EggProducerCode = eggProducerCode;
        }
        catch (Exception e)
        {
            Snackbar.Add("Erro ao adicionar código de produtor: " + e.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return;
        }
        StateHasChanged();
    }

    private void Cancel()
    {
        // Closes without passing the allocation back, unlike Confirm.
        MudDialog.Close();
    }

    /// <summary>
    /// Checks, in order, the UOM, a positive quantity, the lot attributes and then the stock; the
    /// first failure shows its message and returns false.
    /// </summary>
    private bool Validate()
    {
        if (DocumentLineAllocation.UOM == null)
        {
            Snackbar.Add("Unidade inválida ou vazia", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
        
        if (DocumentLineAllocation.Quantity <= 0)
        {
            Snackbar.Add("Quantidade inválida ou vazia", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        if (DocumentLineAllocation.Lot != null)
        {
            var validationResult = LotValidator.ValidateAttributes(DocumentLineAllocation.Lot);
            if (!validationResult.IsValid)
            {
                Snackbar.Add(validationResult.Reason!, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }
        
        // Matches stock levels by handling unit, lot and packaging id, where two missing values
        // count as equal, so an allocation without a lot only matches levels without one.
        var relevantStockLevels = AllStockLevels.Where(x => x.HandlingUnit?.Id == DocumentLineAllocation.OriginHandlingUnit?.Id &&
                                                            x.Lot?.Id == DocumentLineAllocation.Lot?.Id && 
                                                            x.ProductPackaging?.Id == DocumentLineAllocation.ProductPackaging?.Id);
        
            
        
        if (Document.DocumentType.OperationType == OperationType.Outgoing)
        {
            // Sums Available across the matches: levels with 4 and 3 available allow up to 7, so a
            // quantity of 8 fails. Other operation types skip this check.
            if (relevantStockLevels.Sum(x => x.Available) < DocumentLineAllocation.Quantity)
            {
                Snackbar.Add("Não existe quantidade suficiente em stock", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }
        
        return true;
    }
    
    
    private void Confirm()
    {
        if (!Validate()) return;

        // The allocation instance itself is the dialog's result data.
        MudDialog.Close(DialogResult.Ok(DocumentLineAllocation));
    }
    
}
