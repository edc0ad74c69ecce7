/*
 * Runs the app shell: it wires a JS key listener, connects the API client to the host and port the
 * page was loaded from, and makes sure a handheld terminal is bound before the UI leaves its
 * initializing state. OnInitializedAsync registers the handlers first and then calls Connect with
 * the terminal id kept in local storage. Each successful connection runs OnConnected, which
 * reloads the page if the server's version is newer. If the terminal is missing or not a handheld,
 * OnConnected asks for one, stores its id and calls Connect again. Entity change events and
 * settings edits replace CurrentTerminal with a freshly loaded model, and Dispose detaches
 * everything registered at startup.
 */
using Blazored.LocalStorage;

using CloneExtensions;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

using MudBlazor;

using Server.Client.Dialogs;
using Server.Client.Services;

using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

using System;
using System.Linq;
using System.Threading.Tasks;

namespace Server.Client.Layout
{
    public partial class MainLayout : IDisposable
    {
        [Inject] private ISnackbar snackbar { get; set; } = default!;
        [Inject] private ITerminalService terminalService { get; set; } = default!;
        [Inject] private ApiReleaseService releaseService { get; set; } = default!;
        [Inject] private IAppHelperService appHelperService { get; set; } = default!;
        [Inject] private ILocalStorageService localStorage { get; set; } = default!;
        [Inject] private NavigationManager NavigationManager { get; set; } = default!;
        [Inject] private LayoutService layoutService { get; set; } = default!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] private IEntityEventStore EntityEventStore { get; set; } = default!;
        [Inject] private IDiagnosticsService DiagnosticsService { get; set; } = default!;
        [Inject] private IDialogService DialogService { get; set; } = default!;
        [Inject] private Shared.Client.Interfaces.IApiClient ApiClient { get; set; } = default!;
        private string buffer { get; set; } = string.Empty;
        /// <summary>
        /// Starts true and drives menuBarClass; only ChangeLoaderVisibility changes it.
        /// </summary>
        private bool LoaderVisible { get; set; } = true;

        /// <summary>
        /// Cleared only once OnConnected has loaded a handheld terminal into CurrentTerminal.
        /// </summary>
        private bool isInitializing = true;
        /// <summary>
        /// Handed to the JS listener so it can call the JSInvokable methods back; Dispose releases
        /// it.
        /// </summary>
        private DotNetObjectReference<MainLayout>? _objRef;
        /// <summary>
        /// Kept in a field so Dispose can unregister the same delegate instance that was
        /// registered.
        /// </summary>
        private Action<Shared.Events.EntityChangedEvent<Terminal, Guid>> terminalChangedHandler = default!;
        [JSInvokable]
        public void OnGlobalPaste(string text)
        {
            // Actualiza o estado / campo em foco
            layoutService.BroadcastTextInput(text);
        }
        /// <summary>
        /// Handles Enter the same way as a paste: the text goes to layoutService for broadcast.
        /// </summary>
        [JSInvokable]
        public void OnGlobalEnter(string text)
        {
            layoutService.BroadcastTextInput(text);
        }
        [JSInvokable]
        public void OnAppMinimized()
        {
        }
        /// <summary>
        /// Reconnects only while isConnected is false, a flag that OnConnected and OnDisconnected
        /// keep up to date.
        /// </summary>
        [JSInvokable]
        public async void OnAppActivated()
        {
            if (!isConnected)
            {
                isConnected = await ApiClient.TryConnectAsync(true);
                StateHasChanged();
            }
        }
        protected override async Task OnInitializedAsync()
        {
            // The listener must be initialized with this reference before any JSInvokable callback
            // can arrive.
            _objRef = DotNetObjectReference.Create(this);
            await JSRuntime.InvokeVoidAsync("globalKeyListener.init", _objRef);
            Console.WriteLine($"MainLayout.OnInitializedAsync");
            // The API is reached on the same host and port that served the page.
            var uri = new Uri(NavigationManager.Uri);
            EntityEventStore.RegisterHandler(terminalChangedHandler = async evt =>
            {
                // Only changes to the terminal currently shown trigger a reload. It runs on the
                // renderer's context, and a failed lookup is shown instead of being lost.
                if (CurrentTerminal == null || CurrentTerminal.Id != evt.EntityId) return;
                try { await InvokeAsync(RefreshTerminal); }
                catch (Exception ex) { snackbar.Add("Erro ao atualizar terminal: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled); }
            });
            layoutService.OnStateChanged += HandleStateChanged;
            // Null when nothing was stored, so the connection starts without a terminal and
            // OnConnected then asks for one.
            Guid? terminalId = await localStorage.GetItemAsync<Guid?>("terminalId");
            await Connect(uri.Host, uri.Port, terminalId);
        }
        /// <summary>
        /// The event may be raised outside the renderer's context, so the re-render is marshalled
        /// through InvokeAsync.
        /// </summary>
        private void HandleStateChanged()
        {
            // Força atualização do componente
            InvokeAsync(StateHasChanged);
        }
        /// <summary>
        /// Refreshes the current terminal data from the service.
        /// </summary>
        protected async Task RefreshTerminal()
        {
            // Does nothing while no terminal with an id is shown.
            if(CurrentTerminal?.Id == null) return;
            Console.WriteLine("MainLayout - Refreshing terminal data...");
            var freshTerminal = await terminalService.FindByIdAsync(CurrentTerminal.Id.Value, Shared.Util.TerminalUtil.PdaIncludes);
            // The model is replaced rather than edited, so the view always reflects the latest
            // lookup.
            CurrentTerminal = new TerminalModel(freshTerminal);
            StateHasChanged();
        }
        /// <summary>
        /// Loops until the dialog returns a Terminal, so a cancel or an empty result just reopens
        /// it and the caller never gets null.
        /// </summary>
        protected async Task<Terminal?> ShowSelectTerminalDialog()
        {
            // BackdropClick is false, so a click outside the dialog cannot close it without a
            // choice.
            DialogOptions options = new()
            {
                Position = DialogPosition.Center,
                BackdropClick = false,
                NoHeader = false,
                FullWidth = true
            };

            DialogResult? result = null;
            while (true)
            {
                var dialog = await DialogService.ShowAsync<SelectTerminalDialog>(
                    null,
                    new DialogParameters(),
                    options);

                result = await dialog.Result;
                if (
                    result != null
                    && result.Data != null
                    && result.Data is Terminal t
                )
                    break;
            }

            Console.WriteLine($"ShowSelectTerminalDialog.return: {((Terminal)result.Data).Name}");
            return result.Data as Terminal;
        }
        private bool isConnected;
        private bool isTerminalSelected;
        /// <summary>
        /// If the client is already connected to the same terminal id, it returns true without
        /// reconnecting (two null ids also count as equal). Otherwise it disconnects first and
        /// removes the handlers before adding them back, so each handler stays attached once.
        /// </summary>
        protected async Task<bool> Connect(string apiHost, int apiPort, Guid? terminalId = null)
        {
            try
            {
                if (ApiClient.IsConnected)
                {
                    if (ApiClient.TerminalId == terminalId)
                        return true;

                    await ApiClient.DisconnectAsync();
                    ApiClient.Connected -= OnConnected;
                    ApiClient.Disconnected -= OnDisconnected;
                }
                ApiClient.Connected += OnConnected;
                ApiClient.Disconnected += OnDisconnected;
                // The client must be initialized with host, port and terminal id before
                // TryConnectAsync is called.
                await ApiClient.InitAsync(apiHost, apiPort, terminalId);

                return await ApiClient.TryConnectAsync(false);
            }
            catch (Exception ex)
            {
                // Any failure during init or connect is shown in a message box and reported as
                // false.
                await DialogService.ShowMessageBoxAsync("Erro", ex.Message);
                return false;
            }
        }
        private async Task OnConnected()
        {
            var clientVersion = appHelperService.RuntimeVersion;
            var serverVersion = await releaseService.GetServerVersionAsync();
            Console.WriteLine($"Client Version: {clientVersion}, Server Version: {serverVersion}");
            // An older client reloads the page with forceLoad, so the current client build is
            // fetched; the connection is not marked as established first.
            if (clientVersion < serverVersion)
            {
                NavigationManager.NavigateTo(NavigationManager.Uri, true);
                return;
            }
            isConnected = true;
            StateHasChanged();
            Terminal? terminal = null;
            if (ApiClient.TerminalId != null)
                terminal = await terminalService.FindByIdAsync(ApiClient.TerminalId.Value, Shared.Util.TerminalUtil.PdaIncludes);

            // A terminal is kept only if it was found and its type code is "handheld". Otherwise
            // the chosen id is saved and Connect runs again; because the id differs, Connect
            // disconnects and reconnects for the new terminal.
            if (terminal == null || terminal.TerminalType?.Code != "handheld")
            {
                terminal = await ShowSelectTerminalDialog();
                await localStorage.SetItemAsync<Guid?>("terminalId", terminal.Id);
                await Connect(ApiClient.Domain, ApiClient.Port, terminal.Id);
                return;
            }
            // CurrentTerminal is built from a fresh lookup with the PDA includes before the
            // initializing state ends.
            var freshTerminal = await terminalService.FindByIdAsync(terminal.Id.Value, Shared.Util.TerminalUtil.PdaIncludes);
            CurrentTerminal = new TerminalModel(freshTerminal);
            isTerminalSelected = true;
            isInitializing = false;
            StateHasChanged();
            await Task.CompletedTask;
        }
        private async Task OnDisconnected()
        {
            // Clearing the flag lets OnAppActivated retry the connection when the app comes back.
            isConnected = false;
            StateHasChanged();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Null until OnConnected selects a terminal; RefreshTerminal and the change handler check
        /// for that first.
        /// </summary>
        public TerminalModel? CurrentTerminal;
        /// <summary>
        /// Adds the "mt-1" margin class while the loader is visible and returns an empty string
        /// otherwise.
        /// </summary>
        private string menuBarClass
        {
            get
            {
                if (!LoaderVisible)
                    return "";

                return "mt-1";
            }
        }
        public void ChangeLoaderVisibility(bool visible)
        {
            LoaderVisible = visible;
            StateHasChanged();
        }
        /// <summary>
        /// Built with this component as receiver, so Blazor re-renders the layout after
        /// OpenTerminalSettings completes.
        /// </summary>
        private EventCallback<MouseEventArgs> TerminalSettingsClickCallback =>
        EventCallback.Factory.Create<MouseEventArgs>(this, OpenTerminalSettings);
        /// <summary>
        /// Expects CurrentTerminal and its Id to be set. If the full-screen dialog returns a saved
        /// Terminal, the terminal is reloaded by that id; a cancelled dialog leaves CurrentTerminal
        /// unchanged.
        /// </summary>
        public async Task OpenTerminalSettings(MouseEventArgs args)
        {
            var options = new DialogOptions { FullScreen = true };
            var parameters = new DialogParameters<TerminalSettingsDialog> { { x => x.TerminalId, CurrentTerminal!.Id!.Value } };
            var dialog = await DialogService.ShowAsync<TerminalSettingsDialog>(null, parameters, options);
            var result = await dialog.Result;
            if (result != null && result.Data != null)
            {
                var savedTerminal = result.Data as Terminal;
                if (savedTerminal != null)
                {
                    var freshTerminal = await terminalService.FindByIdAsync(savedTerminal.Id!.Value, Shared.Util.TerminalUtil.PdaIncludes);
                    CurrentTerminal = new TerminalModel(freshTerminal);
                }
            }
        }
        /// <summary>
        /// Unhooks the handlers so the services stop calling into a disposed layout, and releases
        /// the reference handed to the JS key listener.
        /// </summary>
        public void Dispose()
        {
            layoutService.OnStateChanged -= HandleStateChanged;
            EntityEventStore.UnregisterHandler(terminalChangedHandler);
            ApiClient.Connected -= OnConnected;
            ApiClient.Disconnected -= OnDisconnected;
            _objRef?.Dispose();
        }
    }
}
