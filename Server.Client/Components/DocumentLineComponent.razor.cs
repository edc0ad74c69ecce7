/*
 * Renders one document line as a card: the product, its packaging, the counted quantity against
 * any ordered quantity, and a row for each allocation with its quantity, destination handling unit
 * and lot details. The product's tracking type, its product type and the operation type decide
 * which lot fields a row shows. Unless the card is in view mode, it offers add, duplicate, edit
 * and delete actions. Add, duplicate and edit are passed up to the parent through event callbacks.
 * Delete changes the line's allocation collection here, asks DocumentLineModel to recalculate its
 * quantity, and then tells the parent through a plain delegate. The other quantity and
 * quality-control helpers open MudBlazor dialogs and write the confirmed value back into the
 * allocation or into component state.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Dialogs;
using Server.Client.Models;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using System.Collections.ObjectModel;
using System.Globalization;


namespace Server.Client.Components
{
    /// <summary>
    /// Blazor component that shows one DocumentLineModel. It reads its data only from parameters
    /// and changes the line in place, so the parent sees the changes through the same object
    /// reference.
    /// </summary>
    public class DocumentLineComponent : ComponentBase
    {
        /// <summary>
        /// Builds the card markup on every render. The integer passed with each frame is a sequence
        /// number that Blazor's diffing uses to match frames between renders, so each one must stay
        /// constant for its position. Branches that are skipped leave their numbers unused rather
        /// than renumbering later frames.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Outer MudCard. It receives any unmatched attributes first, followed by the fixed
            // Class and Style.
            __builder.OpenComponent<MudBlazor.MudCard>(0);
            // Unmatched attributes from the parent are applied before Class and Style. Blazor
            // keeps the last value given for a name, so a Class or Style supplied by the parent is
            // replaced by the values set on the next two frames.
            __builder.AddMultipleAttributes(1, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>>(AdditionalAttributes));
            __builder.AddComponentParameter(2, "Class", "mb-1 rounded-0");
            // A selected card gets a 2px gray border. An unselected card gets an empty style, so
            // toggling IsSelected changes only this attribute.
            __builder.AddComponentParameter(3, "Style", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(IsSelected ? "border: 2px solid gray" : ""));
            __builder.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2) => {
                __builder2.OpenComponent<MudBlazor.MudCardContent>(5);
                __builder2.AddComponentParameter(6, "Style", "padding: 5px");
                __builder2.AddAttribute(7, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder3) => {
                    __builder3.OpenElement(8, "div");
                    __builder3.AddAttribute(9, "class", "d-flex align-center justify-space-between");
                    __builder3.OpenElement(10, "div");
                    __builder3.OpenElement(11, "p");
                    __builder3.AddAttribute(12, "class", "m-0");
                    // Product is read with a null-conditional, so a line with no product renders
                    // an empty paragraph instead of throwing.
                    __builder3.AddContent(13, DocumentLine.Product?.Name);
                    __builder3.CloseElement();
                    // The packaging paragraph appears only when the line has a packaging, labelled
                    // with the fixed text "Embalagem: ".
                    if (DocumentLine.ProductPackaging != null)
                    {
                        __builder3.OpenElement(14, "p");
                        __builder3.AddAttribute(15, "class", "m-0");
                        __builder3.AddContent(16, "Embalagem: ");
                        __builder3.AddContent(17, DocumentLine.ProductPackaging.Name);
                        __builder3.CloseElement();
                    }
                    __builder3.CloseElement();
                    // In view mode the add button is left out entirely, not disabled, so the
                    // header row then holds only the product text.
                    if (!(IsViewMode))
                    {
                        __builder3.OpenComponent<MudBlazor.MudButton>(18);
                        // The click is routed through HandleAddDocumentLineAllocationClick, which
                        // passes this line to the parent's callback. The parent is expected to
                        // create the allocation.
                        __builder3.AddComponentParameter(19, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(HandleAddDocumentLineAllocationClick)));
                        __builder3.AddComponentParameter(20, "Style", "min-width: 35px; height: 35px");
                        __builder3.AddComponentParameter(21, "Class", "rounded-0");
                        __builder3.AddAttribute(22, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                            __builder4.AddMarkupContent(23, "<i class=\"fa-sharp fa-light fa-plus\"></i>");
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(24, "\r\n        ");
                    __builder3.OpenElement(25, "p");
                    __builder3.AddAttribute(26, "class", "m-0");
                    __builder3.OpenElement(27, "span");
                    // QuantityColor is recomputed on each render, so the colour follows the latest
                    // Quantity and OrderedQuantity.
                    __builder3.AddAttribute(28, "style", "color: " + QuantityColor);
                    // The format "0.######" with the invariant culture prints at most six
                    // decimals, drops trailing zeros and always uses a dot. For example, 12.5000
                    // gives "12.5", 3 gives "3", and 1.23456789 gives "1.234568".
                    __builder3.AddContent(29, DocumentLine.Quantity.ToString("0.######", CultureInfo.InvariantCulture));
                    __builder3.CloseElement();
                    // The " / ordered" part is shown only when an ordered quantity above zero
                    // exists. A line without one shows just the quantity, in black.
                    if (DocumentLine.OrderedQuantity > decimal.Zero)
                    {
                        __builder3.AddMarkupContent(30, "<span>\r\n                    /\r\n                </span>\r\n                ");
                        __builder3.OpenElement(31, "span");
                        __builder3.AddContent(32, DocumentLine.OrderedQuantity.ToString("0.######", CultureInfo.InvariantCulture));
                        __builder3.CloseElement();
                    }
                    __builder3.OpenElement(33, "span");
                    // A non-breaking space keeps the unit name on the same visual word as the
                    // number before it.
                    __builder3.AddContent(34, "\u00A0");
                    __builder3.AddContent(35, DocumentLine.UOM?.Name);
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(36, "\r\n        ");
                    __builder3.OpenElement(37, "div");
                    __builder3.AddAttribute(38, "class", "ml-1 mt-2");
                    // A null allocation collection is replaced by a new empty one, so the loop
                    // renders nothing instead of throwing. That collection is temporary and is not
                    // stored on the line.
                    foreach (var documentLineAllocation in DocumentLine.DocumentLineAllocations ?? new ObservableCollection<DocumentLineAllocationModel>())
                    {
                        __builder3.OpenElement(39, "div");
                        __builder3.AddAttribute(40, "class", "d-flex justify-space-between align-center mt-1");
                        __builder3.OpenElement(41, "div");
                        __builder3.OpenElement(42, "div");
                        __builder3.AddAttribute(43, "style", "font-weight: bold");
                        __builder3.OpenElement(44, "span");
                        __builder3.AddContent(45, documentLineAllocation.Quantity.ToString("0.######", CultureInfo.InvariantCulture));
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(46, "\r\n                            ");
                        __builder3.OpenElement(47, "span");
                        __builder3.AddContent(48, documentLineAllocation.UOM?.Name);
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(49, "\r\n\r\n                        ");
                        __builder3.OpenElement(50, "div");
                        // With no destination handling unit, only a gray pallet icon is shown.
                        // With one, the icon is shown in normal colour followed by its identifier.
                        if (documentLineAllocation.DestinationHandlingUnit == null)
                        {
                            __builder3.AddMarkupContent(51, "<span><i class=\"fa-sharp fa-light fa-pallet-boxes\" style=\"color: gray\"></i></span>");
                        }
                        else
                        {
                            __builder3.OpenElement(52, "span");
                            __builder3.AddMarkupContent(53, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i> ");
                            __builder3.AddContent(54, documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier);
                            __builder3.CloseElement();
                        }
                        __builder3.CloseElement();
                        // This expects Product, and below it StockTrackingType and ProductType, to
                        // be set on every allocation, because these chains are read without null
                        // checks. Lot details are shown only when the tracking type code is
                        // exactly "lot".
                        if (documentLineAllocation.Product.StockTrackingType.Code == "lot")
                        {
                            // Production operations show the lot's own Code. Every other operation
                            // type shows the SupplierLotCode instead. In both cases a missing lot
                            // or a blank value gives a gray barcode icon.
                            if (OperationType.Code == OperationTypeCode.Production)
                            {
                                __builder3.OpenElement(55, "div");
                                if (documentLineAllocation.Lot == null || string.IsNullOrWhiteSpace(documentLineAllocation.Lot.Code))
                                {
                                    __builder3.AddMarkupContent(56, "<span><i class=\"fa-sharp fa-light fa-barcode mr-1\" style=\"color: gray\"></i></span>");
                                }
                                else
                                {
                                    __builder3.OpenElement(57, "span");
                                    __builder3.AddMarkupContent(58, "<i class=\"fa-sharp fa-light fa-barcode mr-1\"></i> ");
                                    __builder3.AddContent(59, documentLineAllocation.Lot.Code);
                                    __builder3.CloseElement();
                                }
                                __builder3.CloseElement();
                            }
                            else
                            {
                                __builder3.OpenElement(60, "div");
                                // Lot is checked for null before the field, so an allocation with
                                // no lot falls to the gray icon instead of throwing.
                                if (documentLineAllocation.Lot == null || string.IsNullOrWhiteSpace(documentLineAllocation.Lot.SupplierLotCode))
                                {
                                    __builder3.AddMarkupContent(61, "<span><i class=\"fa-sharp fa-light fa-barcode mr-1\" style=\"color: gray\"></i></span>");
                                }
                                else
                                {
                                    __builder3.OpenElement(62, "span");
                                    __builder3.AddMarkupContent(63, "<i class=\"fa-sharp fa-light fa-barcode mr-1\"></i> ");
                                    __builder3.AddContent(64, documentLineAllocation.Lot.SupplierLotCode);
                                    __builder3.CloseElement();
                                }
                                __builder3.CloseElement();
                            }
                        }
                        // Allocations whose product type code is "rawegg" get two extra cells: the
                        // lay date and the egg producer code. Each cell falls back to a gray icon
                        // when the value is missing.
                        if (documentLineAllocation.Product.ProductType.Code == "rawegg")
                        {
                            __builder3.OpenElement(65, "div");
                            // The date is formatted with "d", the short date pattern of the
                            // current culture, unlike the quantities, which use the invariant
                            // culture.
                            if (documentLineAllocation.Lot?.LayDate != null)
                            {
                                __builder3.OpenElement(66, "span");
                                __builder3.AddMarkupContent(67, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                                __builder3.AddContent(68, documentLineAllocation.Lot?.LayDate?.ToString("d"));
                                __builder3.CloseElement();
                            }
                            else
                            {
                                __builder3.AddMarkupContent(69, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
                            }
                            __builder3.CloseElement();
                            __builder3.OpenElement(70, "div");
                            if (!string.IsNullOrWhiteSpace(documentLineAllocation.Lot?.EggProducerCode))
                            {
                                __builder3.OpenElement(71, "span");
                                __builder3.AddMarkupContent(72, "<i class=\"fa-sharp fa-light fa-egg mr-1\"></i> ");
                                __builder3.AddContent(73, documentLineAllocation.Lot?.EggProducerCode);
                                __builder3.CloseElement();
                            }
                            else
                            {
                                __builder3.AddMarkupContent(74, "<span><i class=\"fa-sharp fa-light fa-egg mr-1\" style=\"color: gray\"></i></span>");
                            }
                            __builder3.CloseElement();
                        }
                        // Allocations whose product type code is "packagedegg" show the
                        // best-before date. Unlike the rawegg cells, these spans are added without
                        // a wrapping div.
                        if (documentLineAllocation.Product.ProductType.Code == "packagedegg")
                        {
                            // A missing lot or a missing best-before date both lead to the gray
                            // calendar icon.
                            if (documentLineAllocation.Lot?.BestBeforeDate != null)
                            {
                                __builder3.OpenElement(75, "span");
                                __builder3.AddMarkupContent(76, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                                __builder3.AddContent(77, documentLineAllocation.Lot?.BestBeforeDate?.ToString("d"));
                                __builder3.CloseElement();
                            }
                            else
                            {
                                __builder3.AddMarkupContent(78, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
                            }
                        }
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(79, "\r\n\r\n\r\n\r\n                    \r\n\r\n\r\n\r\n                    \r\n                    ");
                        __builder3.OpenElement(80, "div");
                        __builder3.AddAttribute(81, "class", "d-flex");
                        // The per-allocation action buttons exist only outside view mode. In view
                        // mode the button container is still emitted, but it stays empty.
                        if (!(IsViewMode))
                        {
                            // The duplicate button is offered only for Reception operations. Edit
                            // and delete below are offered for every operation type.
                            if (OperationType.Code == OperationTypeCode.Reception)
                            {
                                __builder3.OpenComponent<MudBlazor.MudButton>(82);
                                __builder3.AddComponentParameter(83, "Variant", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                                __builder3.AddComponentParameter(84, "Size", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                                __builder3.AddComponentParameter(85, "Style", "min-width: 35px; height: 35px; background-color: #1b6ec2");
                                __builder3.AddComponentParameter(86, "Class", "p-1 rounded-0");
                                // Each lambda captures the foreach variable. Each iteration of a
                                // C# foreach has its own copy of that variable, so every button
                                // acts on the allocation of its own row.
                                __builder3.AddComponentParameter(87, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<Microsoft.AspNetCore.Components.Web.MouseEventArgs, System.Threading.Tasks.Task>((Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                                    return HandleDuplicateDocumentLineAllocationClick(documentLineAllocation);
                                }
                                )));
                                // Duplicating is disabled until the allocation has a destination
                                // handling unit.
                                __builder3.AddComponentParameter(88, "Disabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(documentLineAllocation.DestinationHandlingUnit == null));
                                __builder3.AddAttribute(89, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                                    __builder4.AddMarkupContent(90, "<i class=\"fa-sharp fa-light fa-clone\"></i>");
                                }
                                ));
                                __builder3.CloseComponent();
                            }
                            __builder3.OpenComponent<MudBlazor.MudButton>(91);
                            __builder3.AddComponentParameter(92, "Variant", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                            __builder3.AddComponentParameter(93, "Size", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                            __builder3.AddComponentParameter(94, "Style", "min-width: 35px; height: 35px");
                            __builder3.AddComponentParameter(95, "Class", "p-1 ml-2 rounded-0");
                            // The edit action does not change anything here. It hands the line and
                            // the allocation to the parent's callback.
                            __builder3.AddComponentParameter(96, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<Microsoft.AspNetCore.Components.Web.MouseEventArgs, System.Threading.Tasks.Task>((Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                                return HandleEditDocumentLineAllocationClick(documentLineAllocation);
                            }
                            )));
                            __builder3.AddAttribute(97, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                                __builder4.AddMarkupContent(98, "<i class=\"fa-sharp fa-light fa-pen-to-square\"></i>");
                            }
                            ));
                            __builder3.CloseComponent();
                            __builder3.OpenComponent<MudBlazor.MudButton>(99);
                            __builder3.AddComponentParameter(100, "Variant", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                            __builder3.AddComponentParameter(101, "Size", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                            __builder3.AddComponentParameter(102, "Style", "min-width: 35px; height: 35px; background-color: #a50d0d");
                            __builder3.AddComponentParameter(103, "Class", "p-1 ml-3 rounded-0");
                            // Delete is wired as a synchronous Action.
                            // DeleteDocumentLineAllocation changes the model directly, without
                            // going through a parent callback first.
                            __builder3.AddComponentParameter(104, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                                DeleteDocumentLineAllocation(documentLineAllocation);
                            }
                            )));
                            __builder3.AddAttribute(105, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                                __builder4.AddMarkupContent(106, "<i class=\"fa-sharp fa-light fa-trash\"></i>");
                            }
                            ));
                            __builder3.CloseComponent();
                        }
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                    }
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }     
        
        /// <summary>
        /// Injected by Blazor. The null-forgiving default only satisfies nullable checks until
        /// injection sets the real service.
        /// </summary>
        [Inject] private IDialogService DialogService { get; set; } = null!;
        
        /// <summary>
        /// Collects every attribute the parent sets that does not match a declared parameter. These
        /// attributes are then applied to the MudCard.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; } = [];
        
        /// <summary>
        /// Its Code selects the lot field shown (Production versus others) and whether duplicate is
        /// offered (Reception).
        /// </summary>
        [Parameter] public required OperationType OperationType { get; set; }
        /// <summary>
        /// The line being shown and edited. Deleting an allocation changes this object's collection
        /// and quantity directly.
        /// </summary>
        [Parameter] public required DocumentLineModel DocumentLine { get; set; }

        /// <summary>
        /// Only affects the card border.
        /// </summary>
        [Parameter] public bool IsSelected { get; set; }
        /// <summary>
        /// When true, hides the add, duplicate, edit and delete buttons, so the card is read-only.
        /// </summary>
        [Parameter] public bool IsViewMode { get; set; }

        /// <summary>
        /// Plain delegate called after an allocation is removed, with the changed line. Because it
        /// is not an EventCallback, calling it does not by itself re-render the parent.
        /// </summary>
        [Parameter] public Action<DocumentLineModel?>? OnDocumentLineAllocationDeleted { get; set; }

        /// <summary>
        /// Raised with this line when the header's plus button is clicked.
        /// </summary>
        [Parameter] public required EventCallback<DocumentLineModel> OnAddDocumentLineAllocationClick { get; set; }
        /// <summary>
        /// Receives the line together with the allocation to duplicate. That allocation is only
        /// sent from Reception rows that have a destination handling unit.
        /// </summary>
        [Parameter] public required EventCallback<(DocumentLineModel, DocumentLineAllocationModel)> OnDuplicateDocumentLineAllocationClick { get; set; }
        [Parameter] public required EventCallback<(DocumentLineModel, DocumentLineAllocationModel)> OnEditDocumentLineAllocationClick { get; set; }

        /// <summary>
        /// Summarises the five boolean flags of DummyQualityControlModel. All true gives green, all
        /// false gives red, and any mix gives yellow. For example, true, true, false, true, true
        /// gives yellow.
        /// </summary>
        string QualityControlColor
        {
            get 
            {
                if(DummyQualityControlModel.Parameter1 && DummyQualityControlModel.Parameter2 && DummyQualityControlModel.Parameter3 && DummyQualityControlModel.Parameter4 && DummyQualityControlModel.Parameter5)
                {
                    return "green";
                }
                else if(!DummyQualityControlModel.Parameter1 && !DummyQualityControlModel.Parameter2 && !DummyQualityControlModel.Parameter3 && !DummyQualityControlModel.Parameter4 && !DummyQualityControlModel.Parameter5)
                {
                    return "red";
                }

                return "yellow";
            }
        }

        /// <summary>
        /// The amount still missing from the ordered quantity. With 10 ordered and 7 counted it is
        /// 3. When more than ordered has been counted it goes negative, for example 10 ordered and
        /// 12 counted gives -2.
        /// </summary>
        decimal RemainingQuantity => DocumentLine.OrderedQuantity - DocumentLine.Quantity;

        /// <summary>
        /// A single instance is kept per component, not per allocation. ShowQualityControl replaces
        /// it with the dialog's result, whichever allocation the dialog was opened for.
        /// </summary>
        DummyQualityControlModel DummyQualityControlModel { get; set; } = new DummyQualityControlModel();

        /// <summary>
        /// Colour of the counted quantity. Black means there is no ordered quantity. Dark green
        /// means the counted quantity equals the ordered quantity exactly. Dark red means any
        /// difference.
        /// </summary>
        string QuantityColor
        {
            get 
            {
                // A zero ordered quantity is tested first, so a line with 0 ordered and 0 counted
                // is black, not green.
                if(DocumentLine.OrderedQuantity == decimal.Zero)
                {
                    return "black";
                }

                // The comparison is exact: 9.999 against 10 is still red, and so is 12 against 10.
                if(DocumentLine.Quantity == DocumentLine.OrderedQuantity)
                {
                    return Colors.Green.Darken1;
                }

                return Colors.Red.Darken1;
            }
        }

        /// <summary>
        /// Passes the current line to the parent. If the parent set no delegate, InvokeAsync
        /// completes without doing anything.
        /// </summary>
        async Task HandleAddDocumentLineAllocationClick() => await OnAddDocumentLineAllocationClick.InvokeAsync(DocumentLine);
        /// <summary>
        /// Packs the line and the allocation into one tuple, because an EventCallback carries a
        /// single argument.
        /// </summary>
        async Task HandleDuplicateDocumentLineAllocationClick(DocumentLineAllocationModel documentLineAllocationModel) => await OnDuplicateDocumentLineAllocationClick.InvokeAsync((DocumentLine, documentLineAllocationModel));
        async Task HandleEditDocumentLineAllocationClick(DocumentLineAllocationModel documentLineAllocationModel) => await OnEditDocumentLineAllocationClick.InvokeAsync((DocumentLine, documentLineAllocationModel));

        /// <summary>
        /// Because RemainingQuantity can be negative, this may also lower the allocation. With 10
        /// ordered and 12 counted, it subtracts 2 from this allocation.
        /// </summary>
        protected void AddRemainingQuantity(DocumentLineAllocationModel documentLineAllocation)
        {
            // What the line still lacks of its ordered quantity, counting all its allocations, is
            // added to this allocation. The line total is then rebuilt from all allocations.
            documentLineAllocation.Quantity += RemainingQuantity;
            DocumentLine.RecalculateQuantity();
        }

        /// <summary>
        /// Asks for an extra amount, starting the dialog at 1, and adds the confirmed amount on top
        /// of the allocation's current quantity.
        /// </summary>
        protected async Task AddCustomQuantity(DocumentLineAllocationModel documentLineAllocation)
        {
            // Dialog options are built fresh on each call, so each dialog opens at the top centre.
            var dialogOptions = new DialogOptions { Position = DialogPosition.TopCenter};

            // The initial value is always 1, whatever the allocation holds.
            var dialogParameters = new DialogParameters<QuantityDialog> { { x => x.Quantity, 1m } };

            // The first await opens the dialog and returns its reference. The second await waits
            // until the user closes it.
            var confirmationResult = await (await DialogService.ShowAsync<QuantityDialog>(null, dialogParameters, dialogOptions)).Result;

            // A cancelled dialog or one closed without data leaves the allocation unchanged.
            if (confirmationResult != null && confirmationResult.Data != null)
            {
                // Only a decimal result is applied. Any other data type is ignored, so nothing
                // changes.
                if (confirmationResult.Data is decimal quantity)
                {
                    documentLineAllocation.Quantity += quantity;
                    DocumentLine.RecalculateQuantity();
                }
            }
        }

        /// <summary>
        /// Like AddCustomQuantity, but the confirmed value replaces the allocation's quantity
        /// instead of adding to it.
        /// </summary>
        protected async Task SetQuantity(DocumentLineAllocationModel documentLineAllocation)
        {
            var dialogOptions = new DialogOptions { Position = DialogPosition.TopCenter };

            // The dialog opens with the allocation's current quantity, so confirming without edits
            // leaves the value as it was.
            var dialogParameters = new DialogParameters<QuantityDialog> { { x => x.Quantity, documentLineAllocation.Quantity } };

            var confirmationResult = await (await DialogService.ShowAsync<QuantityDialog>(null, dialogParameters, dialogOptions)).Result;

            if (confirmationResult != null && confirmationResult.Data != null)
            {
                if (confirmationResult.Data is decimal quantity)
                {
                    // After the assignment the line total is rebuilt, so the line quantity and
                    // QuantityColor reflect the new value.
                    documentLineAllocation.Quantity = quantity;
                    DocumentLine.RecalculateQuantity();
                }
            }
        }

        /// <summary>
        /// Opens the quality-control dialog on the component's shared model. If the dialog returns
        /// a model, that model replaces the stored one, and QualityControlColor then reports it.
        /// </summary>
        protected async Task ShowQualityControl(DocumentLineAllocationModel documentLineAllocation)
        {
            var dialogOptions = new DialogOptions { Position = DialogPosition.TopCenter, MaxWidth = MaxWidth.ExtraSmall, FullWidth=true};

            // The current model is passed in, so the dialog starts from the last confirmed flags.
            var dialogParameters = new DialogParameters<QualityControlDialog> { { x => x.DummyQualityControlModel, DummyQualityControlModel } };

            var confirmationResult = await (await DialogService.ShowAsync<QualityControlDialog>(null, dialogParameters, dialogOptions)).Result;

            if (confirmationResult != null && confirmationResult.Data != null)
            {
                if (confirmationResult.Data is DummyQualityControlModel dummyQualityControlModel)
                {
                    // The reference is swapped only on a typed result. A cancelled dialog leaves
                    // the stored model as it was.
                    DummyQualityControlModel = dummyQualityControlModel;
                }
            }
        }

        /// <summary>
        /// Removes one allocation from the line, then updates totals, this card and the parent, in
        /// that order.
        /// </summary>
        protected void DeleteDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
        {
            // The removal is by reference, using the collection's Remove. This expects the line's
            // allocation collection to be non-null, unlike the render loop, which tolerates null.
            DocumentLine.DocumentLineAllocations.Remove(documentLineAllocation);
            DocumentLine.RecalculateQuantity();

            // Schedules a re-render of this card, so the removed row and the new quantity and
            // colour disappear and update at once.
            StateHasChanged();
            // The parent is told only after RecalculateQuantity, so it receives the line with its
            // updated total. If no delegate is set, nothing is called.
            OnDocumentLineAllocationDeleted?.Invoke(DocumentLine);
        }
    }
}
