/*
 * Plays one content item of a product for the signed-in user, loading both records from the local
 * database by the route ids and the stored user id. Initialization hands the records to the
 * tracking service, subscribes to the end-timer message and registers a navigation handler. After
 * first render the player script is started with a source and a watermark, then seeked to the
 * saved position. Player events come back through PlayerjsEvents, which drives the watch timer,
 * autoplay, screen checks and the saved position. Errors are shown through hasError, errorTitle
 * and errorMessage.
 */
using Bit.BlazorUI;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Components.Pages.Players;

[Authorize]
[Route("/videopage/{ProductId:int}/{ContentId:int}/{IsVod:bool}")]
public partial class VideoPlayerPage : AppComponentBase
{
    string Message { get; set; }
    public int userId;
    string Message2 { get; set; } = string.Empty;
    bool IsModelOpen { get; set; }
    public string Source { get; set; }
    string? errorTitle { get; set; }
    string? errorMessage { get; set; }
    bool hasError { get; set; }
    EvtaBexDto product { get; set; }
    RioContentDto content { get; set; }
    bool hideScreenDetected;
    [Inject] IDbContextFactory<ClientAppDbContext> dbContextFactory { get; set; } = default!;
    [Inject] AutoplayService AutoplayService { get; set; } = default!;
    private DotNetObjectReference<VideoPlayerPage>? dotnetReference;
    [Inject] IBitDeviceCoordinator deviceCoordinator { get; set; } = default!;
    [Inject] IContainerService ContainerService { get; set; } = default!;
    [Inject] IFilePlayerService fileService { get; set; } = default!;
    [Inject] IStorageService _storageService { get; set; } = default!;
    [Parameter] public int ProductId { get; set; }
    [Parameter] public int ContentId { get; set; }
    [Parameter] public bool IsVod { get; set; }
    [Inject] IContentTrackingService trackingService { get; set; } = default!;
    [Inject] IScreenService screenService { get; set; } = default!;
    private bool showOverlay = false;
    private IDisposable? _locationHandler;
    private Action? unsubscribeEndTimer;

    protected override async Task OnInitAsync()
    {
        // The reference is created here so it exists when the player script is initialized after
        // first render, and DisposeAsync releases it.
        dotnetReference = DotNetObjectReference.Create(this);
        using var dbContext = await dbContextFactory.CreateDbContextAsync();
        var identity = await _storageService.GetItem("UserId");
        userId = Convert.ToInt32(identity);

        // SingleAsync throws unless exactly one row matches both the id and the user, so a product
        // or content owned by another user stops initialization.
        product = await dbContext.EvtaBexs.SingleAsync(x =>
            x.Id == ProductId && x.UserId == userId);
        content = await dbContext.RioContents.SingleAsync(x =>
            x.Id == ContentId && x.LocalUserId == userId);
        // The returned action is kept so DisposeAsync can remove the subscription.
        unsubscribeEndTimer = PubSubService.Subscribe(PubSubMessages.END_TIMER_AUTO, async msg => { await OnEndTimer(msg); });
        trackingService.CurrentProduct = product;
        trackingService.CurrentContent = content;
        PubSubService.Publish("display-navbar", true);
        await base.OnInitAsync();
        _locationHandler = NavigationManager.RegisterLocationChangingHandler(OnLocationChanging);
        trackingService.SendMessage = (msg) => { OnMessageReceived(msg); };
    }

    void OnMessageReceived(string[] msg)
    {
        // The tracking service calls this through SendMessage, and InvokeAsync runs the state
        // change on the component's dispatcher.
        InvokeAsync(() =>
        {
            // The array holds the title first and the message second, so it needs at least two
            // items.
            errorTitle = msg[0];
            hasError = true;
            errorMessage = msg[1];
            StateHasChanged();
        });
    }
    protected override async Task OnAfterFirstRenderAsync()
    {
        // When validation fails the player is never initialized, so no events reach
        // PlayerjsEvents.
        if (!await trackingService.Validate())
            return;
        // Non-VOD content plays straight from the local path, while VOD content gets its URL from
        // the file player service.
        if (!IsVod)
        {
            Source = AppConstants.LocalFilePath;
        }
        else
        {
            Source = await fileService.GetVideoUrl(AppConstants.LocalFilePath, ContainerService);
        }

        var message = await trackingService.GetWatermarkText();
        await JSRuntime.InvokeVoidAsync("PLAYERJS.Init", dotnetReference, "playerjs-video", Source, true, message);
        // Playback resumes at the position last written to content.SeekTo by PlayerjsEvents.
        await JSRuntime.InvokeVoidAsync("PLAYERJS.Method", "seek", content.SeekTo);
    }
    private void ShowOverlay(bool show) => PubSubService.Publish(PubSubMessages.SHOW_OVERLAY, show);
    [JSInvokable("PlayerjsEvents")]
    public async void PlayerjsEvents(string e, string id, object data)
    {
        try
        {
            Debug.WriteLine($"Timestamp-{DateTimeOffset.Now.ToString("HH:mm:ss")}, Event-{e}, Id-{id}, Data-{data}, Message2-{Message2}");
            Message = $"Timestamp-{DateTimeOffset.Now.ToString("HH:mm:ss")}, Event-{e}, Id-{id}, Data-{data}, Message2-{Message2}";
            // Events are checked one after another rather than as exclusive branches, so the
            // screen check and the position write below also run for events matched here.
            if (e.Equals(PlayerEventMessages.PLAY))
            {
                trackingService.State = e;
                await trackingService.CalculateWatchTime();
            }
            // All four events stop the watch timer, and only VIDEO_ENDED also moves on to the next
            // content.
            if ((e.Equals(PlayerEventMessages.PAUSE) || e.Equals(PlayerEventMessages.VIDEO_ENDED)
                                                    || e.Equals(PlayerEventMessages.ERROR) || e.Equals(PlayerEventMessages.NEXT)))
            {
                trackingService.State = e;
                await trackingService.StopTimer();
                if (e.Equals(PlayerEventMessages.VIDEO_ENDED))
                {
                    await AutoplayService.GoToNextContent();
                }
            }

            if (e.Equals(PlayerEventMessages.PLAYING))
            {
                // For PLAYING, data carries the speed, so "1.5" becomes 1.5. This is why PLAYING
                // is left out of the position write below.
                trackingService.Speed = Convert.ToDouble(data.ToString());
            }

            if (e.Equals(PlayerEventMessages.SCREEN_CONFLICT))
            {
                hideScreenDetected = true;
                PubSubService.Publish(PubSubMessages.LOCK_SCREEN_OVERLAY, true);
            }

            if (e.Equals(PlayerEventMessages.LOCK_SCREEN))
            {
                PubSubService.Publish(PubSubMessages.HIDE_SCREEN_OVERLAY, true);
            }

            // Runs when SerialKeyAllowSecondScreen is false, for every event except LOCK_SCREEN.
            // With two or more active screens the video is paused and the mirroring error is
            // shown.
            if (!content.SerialKeyAllowSecondScreen == true && !e.Equals(PlayerEventMessages.LOCK_SCREEN))
            {
                var screens = await deviceCoordinator.GetActiveScreens();
                if (screens > 1)
                {
                    await JSRuntime.InvokeVoidAsync("PLAYERJS.Pause", "");
                    errorTitle = BitAccountResource.pleaseDisableMirroring;
                    errorMessage = BitAccountResource.mirroringDescriptions;
                    hasError = true;
                }

                screenService.CheckScreenMirroring();
            }
            // Every event except PLAYING writes data back as the saved position. Data that cannot
            // be parsed as a number throws and ends up in the catch block as an error.
            if (!e.Equals(PlayerEventMessages.PLAYING))
                content.SeekTo = (int)Convert.ToDouble(data.ToString());
            StateHasChanged();
        }
        catch (Exception exception)
        {
            // Any failure, including a data value that isn't numeric, shows the exception message
            // under a fixed title.
            errorTitle = "خطا";
            errorMessage = exception.Message;
            hasError = true;
        }
    }

    private async Task OnEndTimer(object message)
    {
        try
        {
            // Exceptions from closing are swallowed, so the end-timer handler finishes quietly.
            await fileService.CloseAsync();
            await JSRuntime.InvokeVoidAsync("ClosePlayer.Init");
        }
        catch
        {
        }
    }

    /// <summary>
    /// Closes the file player and hides the overlay. Publishing false hides the navbar that
    /// initialization showed.
    /// </summary>
    private async Task CloseFilePlayer()
    {
        await fileService.CloseAsync();
        ShowOverlay(false);
        PubSubService.Publish("display-navbar", false);
    }

    private async Task StopPlayback()
    {
        await InvokeAsync(CloseFilePlayer);
    }

    public override void Dispose()
    {
        StopPlayback();
        base.Dispose();
    }

    /// <inheritdoc />
    protected override async ValueTask DisposeAsync(bool disposing)
    {
        // Removing the subscription stops END_TIMER_AUTO from reaching OnEndTimer on a disposed
        // page.
        unsubscribeEndTimer?.Invoke();
        if (dotnetReference is not null && disposing)
        {
            dotnetReference.Dispose();
        }

        try
        {
            // Exceptions from closing are ignored so that base disposal still runs.
            await fileService.CloseAsync();
        }
        catch (Exception e) { }

        await base.DisposeAsync(disposing);
    }

    private async ValueTask OnLocationChanging(LocationChangingContext context)
    {
        // When the overlay flag is set, leaving the page stops the watch timer and clears the
        // flag. Navigation itself is never cancelled here.
        if (showOverlay)
        {
            await trackingService.StopTimer();
            showOverlay = false;
        }
    }
}
