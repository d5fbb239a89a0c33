/*
 * Runs the app's main Blazor layout, deciding from the current URL whether the page counts as a
 * home, store or watch page and whether the nav menu is open or collapsed. It keeps the login flag
 * in sync through the authentication manager's change event and tracks the reading direction of
 * the current culture. It also acts on pub/sub messages to refresh the layout, navigate, or show a
 * confirm box. Initialization wires up these handlers, and Dispose detaches the authentication and
 * location handlers plus the menu-toggle subscription.
 */
using Bit.BlazorUI;
using System.Security.Claims;
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.DependencyInjection;
namespace ObroZa.Client.Core.Components.Layout;

public partial class MainLayout : LayoutComponentBase, IDisposable
{
    /// <summary>
    /// previousCollapseState holds the collapse choice made on ordinary pages, so ChangeLayout can
    /// restore it after a home or watch page forced the menu open.
    /// </summary>
    private bool _disposed, isNavMenuCollapsed = true, isMenuOpen, isHomePage, isWatchPage, isLoggedIn, isNavMenuToggled, previousCollapseState = true;
    private BitDir? dir;
    private string currentPageAddress = string.Empty;
    private Action? _unSubscriber;
    private ConfirmMessageBox messageBox = default!;

    [CascadingParameter] public Task<AuthenticationState>? AuthenticationStateTask { get; set; }

    [AutoInject] private IPubSubService PubSubService = default!;
    [AutoInject] private IPrerenderStateService PrerenderStateService = default!;
    [AutoInject] private IExceptionHandler ExceptionHandler = default!;
    [AutoInject] private AuthenticationManager AuthenticationManager = default!;
    [AutoInject] private NavigationManager NavigationManager = default!;

    [AutoInject] protected IJSRuntime JSRuntime = default!;

    protected override async Task OnInitializedAsync()
    {
        try
        {
            AuthenticationManager.AuthenticationStateChanged += AuthenticationState_OnChange;

            // The login flag is produced by IsLoggedIn, passed as a delegate to the prerender
            // state service.
            isLoggedIn = await PrerenderStateService.GetValue(IsLoggedIn);

            // Only this subscription's unsubscribe action is kept; Dispose invokes it.
            _unSubscriber = PubSubService.Subscribe(ClientConstants.PubSubMessages.TOGGLE_MENU, RefreshLayout);

            SetDirection();

            PubSubService.Subscribe(ClientConstants.PubSubMessages.NAVIGATE_TO, NavigateTo);

            PubSubService.Subscribe(ClientPubSubMessages.DISPLAY_MESSAGE_BOX, ShowMessageBox);

            await base.OnInitializedAsync();
        }
        catch (Exception exp)
        {
            ExceptionHandler.Handle(exp);
        }

        // Runs outside the try, so the layout flags are set even if the setup above threw; later
        // navigations recompute them through LocationChanged.
        ChangeLayout();

        NavigationManager.LocationChanged += Navigation_LocationChanged;
    }

    /// <summary>
    /// Shows a MessageBoxService message in the layout's box and completes its caller once the box
    /// is closed.
    /// </summary>
    private async Task ShowMessageBox(dynamic payload)
    {
        // The payload must be a (string, string, TaskCompletionSource<object>) tuple; any other
        // shape fails the cast.
        var (message, title, tcs) = ((string, string, TaskCompletionSource<object>))payload;
        // InvokeAsync runs Show on the component's dispatcher; the caller's task completes only
        // after Show finishes.
        await InvokeAsync(() => messageBox.Show(message, title));
        tcs.TrySetResult(true);
    }

    private void Navigation_LocationChanged(object? sender, LocationChangedEventArgs e)
    {
        ChangeLayout();

        StateHasChanged();
    }

    private void ChangeLayout()
    {
        // Turns the absolute URI into a root-relative path, e.g. BaseUri + "movies/view/5" becomes
        // "/movies/view/5".
        currentPageAddress = NavigationManager.Uri.Replace(NavigationManager.BaseUri, "/", StringComparison.Ordinal);

        // These are substring tests, so "watch" anywhere in the path marks the page both as a
        // store page and as a home page.
        var isPageExists = currentPageAddress.Contains("watch");
        isHomePage = currentPageAddress.Contains("movies/view/")
            || currentPageAddress.Contains("game/view/")
            || currentPageAddress.Contains("profile")
            || currentPageAddress.Contains("error")
            || currentPageAddress.Contains("subscription/")
            || currentPageAddress.Contains("about-us")
            || currentPageAddress.Contains("guideline-of-brarazo")
            || currentPageAddress.Contains("support")
            || currentPageAddress.Contains("term-of-conditions")
            || isPageExists;

        // A static flag that ToggleNavMenu reads to choose its branch.
        AppConstants.IsStorePage = isPageExists;

        // Pages that are not store pages publish an empty Dimensions.
        if (AppConstants.IsStorePage is false)
            PubSubService.Publish(ClientConstants.PubSubMessages.SEND_CALCULATED_DIMENSION , new Dimensions());

        isWatchPage = currentPageAddress.Contains("watch")
            || currentPageAddress.Contains("player")
            || currentPageAddress.Contains("selfie");

        // Home and watch pages force the menu open and uncollapsed; other pages get back the last
        // manual collapse state.
        if (isWatchPage || isHomePage)
        {
            isNavMenuToggled = false;
            isNavMenuCollapsed = false;
            isMenuOpen = true;
        }
        else
        {
            isMenuOpen = false;
            isNavMenuCollapsed = previousCollapseState;
        }
    }

    /// <summary>
    /// Async void event handler: failures go to the exception handler, and the finally block
    /// re-renders through the dispatcher either way.
    /// </summary>
    private async void AuthenticationState_OnChange(Task<AuthenticationState> task)
    {
        try
        {
            isLoggedIn = (await task).User.IsAuthenticated();
        }
        catch (Exception exp)
        {
            ExceptionHandler.Handle(exp);
        }
        finally
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Menu state flips only on store pages or on paths containing "genres"; elsewhere only
    /// isNavMenuToggled changes. Exceptions are silently dropped.
    /// </summary>
    private async void ToggleNavMenu()
    {
        try
        {
            isNavMenuToggled = !isNavMenuToggled;

            if (AppConstants.IsStorePage)
            {
                isMenuOpen = !isMenuOpen;
                isNavMenuCollapsed = !isMenuOpen;

                await FetchNavCollapseState();
            }
            else if (currentPageAddress.Contains("genres"))
            {
                isMenuOpen = !isMenuOpen;
                isNavMenuCollapsed = !isMenuOpen;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Manual collapses on ordinary pages are saved in previousCollapseState.
    /// </summary>
    private void ToggleMenu()
    {
        if (isHomePage || isWatchPage)
        {
            ToggleNavMenu();
            return;
        }

        isNavMenuCollapsed = !isNavMenuCollapsed;
        previousCollapseState = isNavMenuCollapsed;
    }

    private async Task FetchNavCollapseState()
    {
        // Waits 300 ms before measuring.
        await Task.Delay(300);

        // Calls the JS function named by GET_DIMENSIONS with GET_NAV_COLLAPSE_STATE as its
        // argument, and publishes the result only when it is not null.
        var dimensions = await JSRuntime.InvokeAsync<Dimensions>(ClientConstants.JSFunctions.GET_DIMENSIONS, ClientConstants.JSFunctions.GET_NAV_COLLAPSE_STATE);

        if (dimensions is not null)
            PubSubService.Publish(ClientConstants.PubSubMessages.SEND_CALCULATED_DIMENSION, dimensions);
    }

    private void SetDirection()
    {
        var currentCulture = CultureInfo.CurrentCulture;

        // Left-to-right cultures leave dir null.
        dir = currentCulture.TextInfo.IsRightToLeft ? BitDir.Rtl : null;
    }

    private async Task<bool> IsLoggedIn()
    {
        // Assumes the authentication state cascade is present.
        var authState = await AuthenticationStateTask!;

        var isLoggedIn = authState.User.IsAuthenticated();

        return isLoggedIn;
    }

    private async Task RefreshLayout(object _)
    {
        SetDirection();
        StateHasChanged();
    }

    private async Task NavigateTo(object arg)
    {
        // Navigates without forcing a full reload and without replacing the history entry.
        NavigationManager.NavigateTo((string)arg, false, false);
    }

    #region Dispose
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // The guard makes repeated Dispose calls a no-op.
        if (_disposed)
            return;

        AuthenticationManager.AuthenticationStateChanged -= AuthenticationState_OnChange;
        NavigationManager.LocationChanged -= Navigation_LocationChanged;
        _unSubscriber?.Invoke();

        _disposed = true;
    }
    #endregion
}
