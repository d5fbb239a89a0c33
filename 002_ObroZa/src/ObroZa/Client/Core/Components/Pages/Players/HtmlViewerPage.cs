/*
 * Authorized page at /htmlpage that shows a locally stored HTML file in an iframe. On init it asks
 * the file player service for the file's URI, publishes a status-change event with true and starts
 * a one-second timer. Every tenth tick the timer asks the device coordinator for the active screen
 * count; above one it hides the iframe, opens an error dialog and disposes the page. Dispose stops
 * the timer, closes the player and publishes false, so the two status events bracket the page's
 * life.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages.Players;



[Microsoft.AspNetCore.Authorization.Authorize]
[Microsoft.AspNetCore.Components.Route("/htmlpage")]
public partial class HtmlViewerPage : AppComponentBase
{
    [AutoInject] private IContainerService _containerService = default!;
    [AutoInject] private IFilePlayerService _filePlayerService = default!;
    [AutoInject] private IBitDeviceCoordinator _bitDeviceCoordinator = default!;

    /// <summary>
    /// Dialog state bound to the BitDialog at the end of the render tree; IsOpenChanged writes the
    /// closed state back here.
    /// </summary>
    bool _isErrorShowingDialogOpen;
    string? _errorShowingDialogTitle, _errorShowingDialogMessage;
    Timer? Timer1;
    string? _uriValue;
    string? _uri
    {
        get => _uriValue;
        set => _uriValue = value;
    }


    protected override async Task OnInitAsync()
    {
        var securitypath = await _filePlayerService.GetHtmlUri(AppConstants.LocalFilePath, _containerService);
        _uri = securitypath;
        PubSubService.Publish(AppEvents.OnStatusChange, true);
        // Due time 0 and period 1000 ms: the first tick fires at once, then one follows every
        // second on a timer thread outside the renderer, which is why the tick re-renders through
        // InvokeAsync.
        Timer1 = new Timer(Timer1_Tick, null, 0, 1000);
    }
    int _tick = 0;
    /// <summary>
    /// Being async void, nothing can reach a caller, so failures are turned into the error dialog
    /// by the catch below.
    /// </summary>
    private async void Timer1_Tick(object? state)
    {
        try
        {
            _tick++;
            // With a one-second period, _tick values 10, 20, 30 and so on pass, so the screen
            // check runs about every ten seconds.
            if ((_tick % 10) == 0)
            {
                if (((await _bitDeviceCoordinator.GetActiveScreens()) > 1))
                {
                    _errorShowingDialogTitle = "عدم دسترسی به اینترنت";
                    _errorShowingDialogMessage = "اتصال شما به اینترنت برقرار نمیباشد";
                    _isErrorShowingDialogOpen = true;
                    // Clearing SignUp drops the iframe from the next render.
                    SignUp = false;
                    await InvokeAsync(StateHasChanged);

                    // Stops the timer, closes the player and publishes the false status from
                    // inside the tick.
                    Dispose();
                }
            }
        }
        catch (Exception e)
        {
            _errorShowingDialogTitle = "در پخش مشکلی به وجود آمده است";
            _errorShowingDialogMessage = e.Message;
            _isErrorShowingDialogOpen = true;
        }
    }

    bool SignUp = true;
    public void Back()
    {
        JSRuntime.InvokeVoidAsync("window.history.back");
    }


    public override void Dispose()
    {
        Timer1?.Dispose();
        _filePlayerService.CloseAsync();
        // Pairs with the true published in OnInitAsync.
        PubSubService.Publish(AppEvents.OnStatusChange, false);
        base.Dispose();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, nameof(PageTitle.ChildContent), (RenderFragment)(titleBuilder => titleBuilder.AddContent(2, "Html Viewer")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "<span style=\"margin-top:50px;\"></span>");
        builder.OpenElement(4, "span");
        builder.AddAttribute(5, "class", "bit-ltr");
        // The iframe is rendered only while SignUp is true.
        if (SignUp)
        {
            builder.OpenElement(7, "iframe");
            builder.AddAttribute(8, "src", _uri);
            builder.AddAttribute(9, "style", "border:none;overflow:hidden");
            builder.AddAttribute(10, "allowfullscreen");
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.AddMarkupContent(12, "<span style=\"margin-top:50px;\"></span>");
        builder.OpenComponent<BitDialog>(13);
        builder.AddComponentParameter(14, nameof(BitDialog.Message), _errorShowingDialogMessage);
        builder.AddComponentParameter(15, nameof(BitDialog.Title), _errorShowingDialogTitle);
        builder.AddComponentParameter(16, nameof(BitDialog.IsOpen), _isErrorShowingDialogOpen);
        // Keeps _isErrorShowingDialogOpen in step when the dialog closes itself, so later renders
        // do not reopen it.
        builder.AddComponentParameter(17, nameof(BitDialog.IsOpenChanged), EventCallback.Factory.Create<bool>(this, value => _isErrorShowingDialogOpen = value));
        builder.CloseComponent();
    }
}
