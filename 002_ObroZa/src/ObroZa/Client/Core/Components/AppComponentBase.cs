/*
 * A component base in which each Blazor lifecycle override runs the framework's base method and
 * then a matching virtual hook inside a try/catch. Derived pages therefore override OnInitAsync,
 * OnParamsSetAsync and OnAfterFirstRenderAsync rather than the framework methods, which would lose
 * the handling. The renderer fills the injected services before the first lifecycle call. Disposal
 * runs the synchronous Dispose hook first, then DisposeAsync(bool).
 */
using Bit.Butil;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Components;

/// <summary>
/// The base of the Core's pages and components: the services they share, and lifecycle methods
/// (OnInitAsync, OnParamsSetAsync, OnAfterFirstRenderAsync) whose exceptions go to the
/// IExceptionHandler instead of tearing down the circuit.
/// </summary>
public partial class AppComponentBase : ComponentBase, IAsyncDisposable
{
    [Inject] protected IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] protected NavigationManager NavigationManager { get; set; } = default!;
    [Inject] protected IStringLocalizer<AppStrings> Localizer { get; set; } = default!;
    [Inject] protected IPubSubService PubSubService { get; set; } = default!;
    [Inject] protected IPrerenderStateService PrerenderStateService { get; set; } = default!;
    [Inject] protected IExceptionHandler ExceptionHandler { get; set; } = default!;
    [Inject] protected AuthenticationManager AuthenticationManager { get; set; } = default!;
    [Inject] protected IStorageService StorageService { get; set; } = default!;
    [Inject] protected IConfiguration Configuration { get; set; } = default!;
    [Inject] protected Navigator Navigator { get; set; } = default!;

    /// <summary>
    /// Stays null when no ancestor cascades authentication state, which is why
    /// CoursePage.InitializeAsync2 checks it before awaiting.
    /// </summary>
    [CascadingParameter] protected Task<AuthenticationState> AuthenticationStateTask { get; set; } = default!;

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // After a caught exception the component still renders, with whatever state the hook
            // set before it threw.
            await base.OnInitializedAsync();
            await OnInitAsync();
        }
        catch (Exception exp)
        {
            ExceptionHandler.Handle(exp);
        }
    }

    protected override async Task OnParametersSetAsync()
    {
        try
        {
            await base.OnParametersSetAsync();
            await OnParamsSetAsync();
        }
        catch (Exception exp)
        {
            ExceptionHandler.Handle(exp);
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        try
        {
            await base.OnAfterRenderAsync(firstRender);
            // firstRender is true only on the first render of an instance, so
            // OnAfterFirstRenderAsync runs once per component.
            if (firstRender)
            {
                await OnAfterFirstRenderAsync();
            }
        }
        catch (Exception exp)
        {
            ExceptionHandler.Handle(exp);
        }
    }

    /// <summary>
    /// Empty defaults, so a derived component overrides only the hooks it needs.
    /// </summary>
    protected virtual Task OnInitAsync() => Task.CompletedTask;

    protected virtual Task OnParamsSetAsync() => Task.CompletedTask;

    protected virtual Task OnAfterFirstRenderAsync() => Task.CompletedTask;

    /// <summary>
    /// Runs the action and hands any exception to the IExceptionHandler, for event handlers.
    /// </summary>
    protected Func<Task> WrapHandled(Func<Task> func)
    {
        // Returns a new delegate without running func, so exceptions are caught each time the
        // delegate runs. For example, an @onclick bound to WrapHandled(SaveAsync) reports a
        // failure in SaveAsync to the IExceptionHandler instead of letting it escape the handler.
        return async () =>
        {
            try
            {
                await func();
            }
            catch (Exception exp)
            {
                ExceptionHandler.Handle(exp);
            }
        };
    }

    public virtual void Dispose()
    {
    }

    protected virtual ValueTask DisposeAsync(bool disposing) => ValueTask.CompletedTask;

    /// <summary>
    /// The renderer calls this when the component leaves the tree, since the class implements
    /// IAsyncDisposable; synchronous cleanup in Dispose happens before the asynchronous override.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        Dispose();
        await DisposeAsync(true);
        GC.SuppressFinalize(this);
    }
}
