/*
 * Hosts a video player in a Blazor page and links it to a tracking service through JS interop.
 * OnInitAsync creates the .NET reference that initializePlayer receives, either after the first
 * render or whenever Source changes. The JS side then reports player events back through
 * PlayerjsEvents. Those events update the tracking service's state, publish pub/sub messages and
 * can tear down the player and open the dialog when more than one screen is active. The tracking
 * service can also open the same dialog through the SendMessage delegate, and disposal destroys
 * the player and hides the resume prompt.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages.Players;

[Authorize]
public partial class VodPlayer : AppComponentBase
{
    private bool _initialized;
    private DotNetObjectReference<VodPlayer>? _dotnetRef;
    /// <summary>
    /// Starts as null, so the first parameter set always counts as a change.
    /// </summary>
    private string? _lastSource;
    /// <summary>
    /// Set only in OnAfterFirstRenderAsync; until then the #vidstack element does not exist and
    /// initialization is deferred.
    /// </summary>
    private bool _firstRenderDone;
    private string? _dialogContent;
    private string? ProductNameConfig;
    private bool ShowDialog;

    [AutoInject] private IBitDeviceCoordinator BitDeviceCoordinator = default!;

    [Parameter] public IContentTrackingService TrackingService { get; set; } = default!;
    [Parameter] public string Source { get; set; } = default!;
    [Parameter] public bool IsSerialKeyAllowSecondScreen { get; set; } = default!;
    private EvtaBexDto? product;
    private bool IsInPineture { get; set; }

    protected override async Task OnInitAsync()
    {

        _dotnetRef = DotNetObjectReference.Create(this);

        // The tracking service opens this component's dialog through this delegate, passing the
        // message at index 0 and the title at index 1.
        TrackingService.SendMessage = SendMessage;

        // A LOAD_PLAYER message pauses and destroys the current player so another can be loaded.
        PubSubService.Subscribe(PubSubMessages.LOAD_PLAYER, async msg =>
        {
            // switch player is not supported in video.js , we use vidstack instead
            await JSRuntime.InvokeVoidAsync("pauseVideo", "");
            await JSRuntime.InvokeVoidAsync("destroyVidstack");
        });

        await base.OnInitAsync();

    }

    protected override async Task OnParamsSetAsync()
    {

        // Example: Source "a" before the first render is recorded but not initialized; a later
        // change to "b" after render calls initializePlayer with "b".
        if (_lastSource != Source)
        {
            _lastSource = Source;

            // Before the first render the player element does not exist yet; OnAfterFirstRenderAsync initializes it.
            if (_firstRenderDone)
            {
                // Get watermark text for browser watermark plugin
                var watermarkText = await TrackingService.GetWatermarkText();

                // "vidstack" matches the id of the div built in BuildRenderTree.
                await JSRuntime.InvokeVoidAsync(
                    "initializePlayer",
                    _dotnetRef,
                    "vidstack",
                    Source,
                    true,
                    watermarkText
                );
            }

            // The base call is inside the change branch, so it runs only when Source differs.
            await base.OnParamsSetAsync();
        }

    }

    private void ShowResume(bool show)
    {
        PubSubService.Publish(PubSubMessages.SHOW_RESUME, show);
    }

    /// <summary>
    /// The JS side calls this by the name "PlayerjsEvents". Event names are compared
    /// case-sensitively, and any exception is caught below.
    /// </summary>
    [JSInvokable("PlayerjsEvents")]
    public async void PlayerjsEvents(string e, string id, object data)
    {
        try
        {

            // Prepends each event to the earlier text, so the string accumulates every event
            // received.
            _debugInfo = $"Event : {DateTimeOffset.Now:G}, e:{e}, id:{id}, data:{data},debugInfo:{_debugInfo}";


            if (e.Equals("CanPlay"))
            {
                TrackingService.State = e;
                ShowResume(true);
                await TrackingService.CalculateWatchTime();
            }

            if (e.Equals("play") || e.Equals("pause") || e.Equals("seeked") || e.Equals("ended"))
            {
                TrackingService.State = e;
                await TrackingService.StopTimer();
            }

            if (e.Equals("rateChange"))
            {
                // The data is converted through its string form, for example "1.5" becomes 1.5.
                // Non-numeric text throws and is caught.
                TrackingService.Speed = Convert.ToDouble(data.ToString());
            }

            if (e.Equals("enterpictureinpicture"))
            {
                IsInPineture = true;
                PubSubService.Publish(PubSubMessages.IS_PINETURE_MODE, true);
            }


            // A null or false flag counts as not allowed. Example: on play with 2 active screens,
            // the player is destroyed and the dialog opens.
            if (TrackingService.CurrentProduct.SerialKeyAllowSecondScreen != true && e.Equals("play") && (await BitDeviceCoordinator.GetActiveScreens()) > 1)
            {

                await JSRuntime.InvokeVoidAsync("pauseVideo", "");
                await JSRuntime.InvokeVoidAsync("destroyVidstack");

                _dialogContent = "We detect you're attempting to watch this video on more than one active screen/tab.\nDo you want to block the other screens and continue watching on this screen?";

                ProductNameConfig = "AllowSerial2ScreenHeader";

                ShowDialog = true;
            }
            // Rerenders after every event so that dialog and state changes appear.
            StateHasChanged();

        }
        catch (Exception exp)
        {
        }
    }

    private void SendMessage(string[] msg)
    {

        // InvokeAsync runs the update on the component's dispatcher before rerendering.
        InvokeAsync(() =>
        {
            _dialogContent = msg[0];

            ProductNameConfig = msg[1];

            ShowDialog = true;

            StateHasChanged();
        });
    }

    public override void Dispose()
    {
        // DisposeAsync is async void, so Dispose returns before the JS teardown finishes.
        DisposeAsync(true);

        // Suppress finalization.
        GC.SuppressFinalize(this);
    }

    private string _debugInfo = "";

    // ThisPage lifecycle methods

    protected override async Task OnAfterFirstRenderAsync()
    {
        _firstRenderDone = true;

        // Get watermark text for browser watermark plugin
        var watermarkText = await TrackingService.GetWatermarkText();

        // Initialization happens here because the player's container div exists only after the
        // first render.
        await JSRuntime.InvokeVoidAsync("initializePlayer", _dotnetRef, "vidstack", Source, true, watermarkText);
        await base.OnAfterFirstRenderAsync();

    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "player-container");
        builder.AddAttribute(2, "data-player");
        builder.AddMarkupContent(3, "<div id=\"vidstack\"></div>");
        builder.OpenComponent<BitDialog>(4);
        builder.AddComponentParameter(5, "Title", ProductNameConfig);
        builder.AddComponentParameter(6, "Message", _dialogContent);
        builder.AddComponentParameter(7, "IsOpen", ShowDialog);
        // When the dialog closes, ShowDialog becomes false, so later renders keep it closed.
        builder.AddComponentParameter(8, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, value => ShowDialog = value));
        builder.CloseComponent();
        builder.CloseElement();
    }

    // DisposableComponent

    async void DisposeAsync(bool disposing)
    {
        try
        {
            // Destroys the JS player, then publishes SHOW_RESUME false. Failures are swallowed by
            // the empty catch.
            if (!_initialized && disposing)
            {
                await InvokeAsync(async () =>
                {
                    await JSRuntime.InvokeVoidAsync("destroyVideo", "");
                    ShowResume(false);
                });
            }
        }
        catch (Exception)
        {

        }
    }
} // class
