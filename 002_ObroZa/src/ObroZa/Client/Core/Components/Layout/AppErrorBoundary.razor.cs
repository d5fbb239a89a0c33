using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Services;

namespace ObroZa.Client.Core.Components.Layout;

/// <summary>
/// Represents a boundary for catching and handling errors within Blazor components.
/// </summary>
public partial class AppErrorBoundary : ErrorBoundaryBase
{
    private bool _isDebug;

    [AutoInject] private IExceptionHandler exceptionHandler = default!;
    [AutoInject] private NavigationManager navigationManager = default!;

    /// <summary>
    /// Initializes the component by checking if the application is running in debug mode.
    /// </summary>
    protected override void OnInitialized()
    {
        // Read once at initialization; it decides whether full exception details are shown.
        _isDebug = BuildConfiguration.IsDebug();
    }

    /// <summary>
    /// Handles errors by delegating to the <see cref="IExceptionHandler"/>.
    /// </summary>
    /// <param name="exception">The exception to handle.</param>
    /// <returns>A task that represents the operation.</returns>
    protected override async Task OnErrorAsync(Exception exception)
    {
        exceptionHandler.Handle(exception);
    }

    private void Refresh()
    {
        // forceReload reloads the page from the server, restarting the WebAssembly app rather than
        // only re-rendering.
        navigationManager.Refresh(forceReload: true);
    }

    private void NavigateToHome()
    {
        // forceLoad skips client-side routing, so the home page starts with fresh app state.
        navigationManager.NavigateTo("/", forceLoad: true);
    }
}
