/*
 * Blazor page listing the documents of one document type, chosen by the route code, in two tabs:
 * open documents and a history list filtered by today's date that leaves out draft and open
 * documents. On initialization it resolves the document type, then loads both lists in parallel,
 * subscribes to document change events and to text input from the layout service, and only then
 * renders the full page. Barcodes typed through the layout service or the settings component are
 * looked up and, if they belong to this document type, open that document's page. The render tree
 * is built by hand in BuildRenderTree, and Dispose removes both subscriptions.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;


namespace Server.Client.Pages;

/// <summary>
/// The DocType route segment is compared with DocumentType.Code, not with an id, when the type is
/// resolved.
/// </summary>
[Route("/Documents/{DocType}")]
public class DocumentList : ComponentBase, IDisposable
{
    [Inject] private ISnackbar Snackbar { get; set; }

    [Inject] private NavigationManager NavigationManager { get; set; }

    [Inject] private LayoutService LayoutService { get; set; }

    [Inject] private IEntityEventStore EntityEventStore { get; set; }

    [Inject] private IDocumentTypeService DocumentTypeService { get; set; }

    [Inject] private IDocumentStatusService DocumentStatusService { get; set; }

    [Inject] private IDocumentService DocumentService { get; set; }

    [Inject] private IDialogService DialogService { get; set; }

    /// <summary>
    /// The callback comes from an ancestor component and is passed on unchanged to the gear button
    /// and to the settings component.
    /// </summary>
    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>
    /// Called with true when initialization starts and with false once the type and both lists are
    /// loaded.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }

    [Parameter] public string DocType { get; set; } = string.Empty;

    private bool isLoading;
    private SettingsComponent settingsComponent;
    /// <summary>
    /// Both lists are null until the first load finishes, and DocumentGrid treats null as an empty
    /// list.
    /// </summary>
    private List<Document> documents;
    private List<Document> previousDocuments;
    private DocumentType documentType;
    private bool isSettingsOpen;
    /// <summary>
    /// The delegate is kept in a field so that Dispose can unregister the same instance that was
    /// registered.
    /// </summary>
    private Action<Shared.Events.EntityChangedEvent<Document, Guid>> documentChangedHandler;

    /// <summary>
    /// Shows "Loading" as the browser title until RefreshDocumentTypes has set documentType.
    /// </summary>
    private string Title => documentType?.Description ?? "Loading";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, Title)));
        builder.CloseComponent();

        // While loading, or if no type has been resolved, only the page title is emitted, so the
        // code below can rely on documentType being set.
        if (isLoading || documentType == null)
            return;

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "Style", "color: white; background:black");

        builder.OpenElement(11, "div");
        builder.OpenComponent<MudButton>(12);
        builder.AddComponentParameter(13, "Class", "rounded-0");
        // Back button, which leaves for the terminal home route.
        builder.AddComponentParameter(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
        builder.AddComponentParameter(15, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(button =>
            button.AddMarkupContent(0, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "style", "margin: auto");
        builder.OpenElement(19, "div");
        builder.AddContent(20, documentType?.Description);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(21, "div");
        builder.OpenComponent<MudButton>(22);
        builder.AddComponentParameter(23, "Class", "rounded-0");
        builder.AddComponentParameter(24, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddComponentParameter(25, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(26, "ChildContent", (RenderFragment)(button =>
            button.AddMarkupContent(0, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.OpenElement(27, "div");
        builder.AddAttribute(28, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(29, "style", "overflow: hidden");

        // The settings panel is rendered only while isSettingsOpen is true, and OpenSettings and
        // CloseSettings change that flag and re-render.
        if (isSettingsOpen)
        {
            builder.OpenComponent<SettingsComponent>(30);
            builder.AddComponentParameter(31, "OnBarcodeKeyDown",
                EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
            builder.AddComponentParameter(32, "OnTerminalSettingsClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            // Holds a reference to the rendered settings component, and the reference is replaced
            // each time the panel is rendered again.
            builder.AddComponentReferenceCapture(33, component => settingsComponent = (SettingsComponent)component);
            builder.CloseComponent();
        }

        // First tab shows open documents with a create button; second tab shows the history list
        // without one.
        builder.OpenComponent<MudTabs>(34);
        builder.AddComponentParameter(35, "Class", "relative d-flex flex-column flex-grow-1 overflow-hidden");
        builder.AddComponentParameter(36, "Style", "margin-bottom: 0");
        builder.AddComponentParameter(37, "TabPanelsClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
        builder.AddAttribute(38, "ChildContent", (RenderFragment)(tabs =>
        {
            tabs.OpenComponent<MudTabPanel>(0);
            tabs.AddComponentParameter(1, "Text", "Em Aberto");
            tabs.AddComponentParameter(2, "Class", "relative d-flex flex-column flex-grow-1");
            tabs.AddComponentParameter(3, "PanelClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            tabs.AddAttribute(4, "ChildContent", (RenderFragment)(panel =>
            {
                panel.OpenElement(0, "div");
                panel.AddAttribute(1, "class", "relative d-flex flex-column");
                panel.OpenElement(2, "div");
                panel.AddAttribute(3, "class", "w-100 p-2 d-flex align-center justify-center");
                panel.AddAttribute(4, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
                panel.AddMarkupContent(5, "<span><i class=\"fa-sharp fa-light fa-tag mr-1\"></i> <span>Leia Codigo Barras do Documento</span></span>");
                panel.CloseElement();
                panel.CloseElement();

                // Passing true allows DocumentArea to add the create button, depending on the type
                // code.
                panel.AddContent(6, DocumentArea(documents, true));
            }));
            tabs.CloseComponent();

            tabs.OpenComponent<MudTabPanel>(5);
            tabs.AddComponentParameter(6, "Text", "Histórico");
            tabs.AddComponentParameter(7, "Class", "relative d-flex flex-column flex-grow-1");
            tabs.AddComponentParameter(8, "PanelClass", "relative d-flex flex-column flex-grow-1");
            // Passing false means the history tab never shows the create button, whatever the type
            // code is.
            tabs.AddAttribute(9, "ChildContent", DocumentArea(previousDocuments, false));
            tabs.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Wraps the grid of cards in a scrollable dark panel and, for allowed types, places a floating
    /// add button in its bottom-right corner.
    /// </summary>
    private RenderFragment DocumentArea(List<Document> items, bool allowCreate) => area =>
    {
        area.OpenElement(0, "div");
        area.AddAttribute(1, "class", "relative d-flex flex-column flex-grow-1 p-3");
        area.AddAttribute(2, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

        area.OpenComponent<MudGrid>(3);
        area.AddComponentParameter(4, "Spacing", 4);
        area.AddComponentParameter(5, "Style", "overflow: auto");
        area.AddAttribute(6, "ChildContent", DocumentGrid(items));
        area.CloseComponent();

        // Both conditions must hold, so the button appears only in the open tab and only when the
        // type code is RM, EX or GT.
        if (allowCreate && documentType?.Code is "RM" or "EX" or "GT")
        {
            area.OpenComponent<MudFab>(7);
            area.AddComponentParameter(8, "Color", Color.Primary);
            area.AddComponentParameter(9, "StartIcon", Icons.Material.Filled.Add);
            area.AddComponentParameter(10, "Style", "position:absolute; bottom:0;right:0; background-color: #4B5563");
            area.AddComponentParameter(11, "Class", "m-3");
            area.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateDocument));
            area.CloseComponent();
        }

        area.CloseElement();
    };

    /// <summary>
    /// Emits one grid item per document, in list order, and emits nothing for a null or empty list.
    /// </summary>
    private RenderFragment DocumentGrid(List<Document> items) => grid =>
    {
        foreach (var document in items ?? [])
        {
            grid.OpenComponent<MudItem>(0);
            // On MudBlazor's 12-column grid this gives one card per row on the smallest screens
            // and two per row from sm up.
            grid.AddComponentParameter(1, "xs", 12);
            grid.AddComponentParameter(2, "sm", 6);
            grid.AddComponentParameter(3, "md", 6);
            grid.AddAttribute(4, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudLink>(0);
                item.AddComponentParameter(1, "Underline", Underline.None);
                // The link is a relative path, so with DocType "RM" and barcode "123" it becomes
                // "Documents/RM/123", resolved against the app's base URI.
                item.AddComponentParameter(2, "Href", GetDocumentLink(DocType, document.Barcode));
                item.AddAttribute(3, "ChildContent", (RenderFragment)(link =>
                {
                    link.OpenComponent<DocumentCardComponent>(0);
                    link.AddComponentParameter(1, "Document", document);
                    link.CloseComponent();
                }));
                item.CloseComponent();
            }));
            grid.CloseComponent();
        }
    };

    /// <summary>
    /// The order is required: the document filters read documentType.Id.Value, so the type must be
    /// resolved before RefreshDocuments runs.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        isLoading = true;
        ChangeLoaderVisibility.Invoke(true);

        // With a single task this is the same as awaiting RefreshDocumentTypes directly.
        await Task.WhenAll(RefreshDocumentTypes());
        await RefreshDocuments();

        // Any change event for a Document triggers a reload of both lists. InvokeAsync moves the
        // reload and re-render onto the renderer's context, because the event can be raised from
        // outside it. The handler is removed again in Dispose.
        EntityEventStore.RegisterHandler(documentChangedHandler = _ =>
        {
            InvokeAsync(async () =>
            {
                await RefreshDocuments();
                StateHasChanged();
            });
        });

        // Text entered through the layout, such as a scanned barcode, goes through the same lookup
        // as the settings component's Enter key.
        LayoutService.OnTextInputAction += HandleTextInputAction;

        // Clearing the flag lets BuildRenderTree get past its early return and draw the page.
        isLoading = false;
        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// Declared async void so it fits the event's Action&lt;string&gt; signature, which means the
    /// raiser does not wait for the lookup to finish.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        await ProcessBarcode(text);
    }

    private string GetDocumentLink(string docType, string barcode)
    {
        return $"Documents/{docType}/{barcode}";
    }

    protected async Task RefreshDocumentTypes()
    {
        var documentTypes = await DocumentTypeService.GetAllAsync();
        // First throws if no type has a code equal to the route value, so an unknown DocType makes
        // initialization fail.
        documentType = documentTypes.First(dt => dt.Code == DocType);
    }

    protected async Task RefreshDocuments()
    {
        // The two queries do not depend on each other, so they run in parallel and each one
        // assigns its own field.
        await Task.WhenAll(
            RefreshOpenDocuments(),
            RefreshPreviousDocuments());
    }

    protected async Task RefreshOpenDocuments()
    {
        // Open documents of this type only, with no date limit.
        var filter = new DocumentFilter()
        {
            DocumentTypeId = documentType.Id.Value,
            DocumentStatusIds = [DocumentStatus.OpenId]
        };

        var documents = await DocumentService.GetAllAsync(filter, DocumentUtil.PdaListIncludes);

        // Newest first, by CreatedAt.
        documents = documents
            .OrderByDescending(d => d.CreatedAt)
            .ToList();

        this.documents = documents;
    }

    protected async Task RefreshPreviousDocuments()
    {
        // History is limited by today's date and excludes both draft and open documents, so a
        // document never appears in both tabs.
        var filter = new DocumentFilter()
        {
            DocumentTypeId = documentType.Id.Value,
            Date = DateTime.Today,
            ExcludedDocumentStatusIds = [DocumentStatus.DraftId, DocumentStatus.OpenId]
        };

        var documents = await DocumentService.GetAllAsync(filter, DocumentUtil.PdaListIncludes);

        documents = documents
            .OrderByDescending(d => d.CreatedAt)
            .ToList();

        previousDocuments = documents;
    }

    /// <summary>
    /// StateHasChanged is needed because this can be called outside a UI event, and the panel would
    /// not appear until the next render.
    /// </summary>
    protected void OpenSettings()
    {
        isSettingsOpen = true;
        StateHasChanged();
    }

    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    private async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters)
    {
        var (args, text) = parameters;

        // Either the physical key code or the logical key value counts as Enter, so both kinds of
        // keyboard event are accepted.
        if (args.Code == "Enter" || args.Key == "Enter")
        {
            // The settings panel is closed before the lookup, so it is already gone when the error
            // snackbar shows or the page navigates away.
            CloseSettings();
            await ProcessBarcode(text);
        }

        await Task.CompletedTask;
    }

    protected async Task ProcessBarcode(string barcodeText)
    {
        var document = await DocumentService.FindByBarcodeAsync(barcodeText);

        // A barcode that matches a document of another type is treated like a missing one, and
        // only an error snackbar is shown.
        if (document == null || document.DocumentTypeCode != documentType.Code)
        {
            Snackbar.Add("Documento não encontrado", MudBlazor.Severity.Error,
                x => x.SnackbarVariant = MudBlazor.Variant.Filled);
            return;
        }

        // Goes to the detail page under the scan-terminal prefix, using the type code and barcode
        // taken from the found document.
        NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/{document.Barcode}");
    }

    private void GoHome()
    {
        NavigationManager.NavigateTo($"/scan-terminal");
    }

    /// <summary>
    /// Does nothing if the type has not been resolved yet; otherwise it opens the new-document
    /// route for this type.
    /// </summary>
    private void CreateDocument()
    {
        if (documentType == null)
            return;

        NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/new");
    }

    /// <summary>
    /// Same target as CreateDocument, with the query flag fromRF=true added.
    /// </summary>
    private void CreateFromRF()
    {
        if (documentType == null)
            return;


        NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/new?fromRF=true");
    }

    public void Dispose()
    {
        // Unsubscribing keeps the layout service and the event store from holding this page and
        // sending it barcodes or document changes after the user has navigated away.
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        EntityEventStore.UnregisterHandler(documentChangedHandler);
    }
}
