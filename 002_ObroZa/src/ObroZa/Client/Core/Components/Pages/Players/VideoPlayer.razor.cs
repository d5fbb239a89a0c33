/*
 * Bridges a JavaScript player and .NET inside an authorized page. When parameters change, it
 * resolves a video URL and starts the JS player with a reference back to PlayerjsEvents. Those
 * events then drive the tracking service's state, timer and speed. Playing state is broadcast on
 * the pub-sub channel, and a state message this instance did not publish disposes it. Disposal
 * stops the JS player unless a tracking message has marked the page as sharing; async disposal
 * unsubscribes and releases the JS reference.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.JSInterop;
using System.Globalization;
using System.Text.Json;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages.Players;

[Authorize]
public partial class VideoPlayer : AppComponentBase
{
    [AutoInject] IFilePlayerService _fpService = default!;
    [AutoInject] IContainerService _containerService = default!;
    /// <summary>
    /// Set when a tracking message arrives; while true, disposal leaves the JS player running.
    /// </summary>
    private bool sharing;
    private string videoUrl { get; set; }
    private DotNetObjectReference<VideoPlayer> _dotnetRef;
    [AutoInject] IBitDeviceCoordinator _deviceCoordinator = default!;
    private string? message = "";
    private string currentFolderPath;
    private string ResolutionMsg ;
    private string ResolutionVis ;
    private bool ResolutionOpen = false;
    private string stateLog = string.Empty;
    private Action? unsubscribeState;
    /// <summary>
    /// True only during PublishPlayingState's Publish call, so DisposeOnMessage can skip this
    /// instance's own messages raised within that call.
    /// </summary>
    private bool publishingState;

    [Parameter] public IContentTrackingService TrackingService { get; set; } = default!;
    protected override async Task OnInitAsync()
    {
        // Must exist before InitPlayer runs, because JS uses it to call back into PlayerjsEvents.
        _dotnetRef = DotNetObjectReference.Create(this);
        // Any playing-state message from elsewhere disposes this page; the ones it publishes itself are skipped.
        unsubscribeState = PubSubService.Subscribe(ChannelMessages.StateHasChanged, DisposeOnMessage);
        TrackingService.SendMessage = OnTrackingMessage;
        await base.OnInitAsync();
    }
    protected override async Task OnAfterFirstRenderAsync()
    {
        //Playback buttons fail to show in Android app while in full screen mode unless you refresh the iFrame.
        await JSRuntime.InvokeVoidAsync("FullReset", "");
        await base.OnAfterFirstRenderAsync();

    }
    protected override async Task OnParamsSetAsync()
    {

        // The player is rebuilt only when the local path changed since the last pass; the first
        // pass rebuilds unless LocalFilePath is null, as currentFolderPath starts unset. The base
        // method is called only in this branch.
        if (currentFolderPath != AppConstants.LocalFilePath)
        {
            currentFolderPath = AppConstants.LocalFilePath;
            if (videoUrl != null)
            {
                // A player that already holds a URL is reset before the new one is loaded.
                await JSRuntime.InvokeVoidAsync("ResetPlayer", "");
            }
            _containerService.Close(false);
            videoUrl = await _fpService.GetVideoUrl(AppConstants.LocalFilePath, _containerService);
            await JSRuntime.InvokeVoidAsync("InitPlayer", _dotnetRef, nameof(PlayerjsEvents), videoUrl);
            await base.OnParamsSetAsync();
        }


    }
    private void PublishPlayingState(bool isPlaying)
    {
        publishingState = true;
        try
        {
            // The finally block clears the flag even if Publish throws.
            PubSubService.Publish(ChannelMessages.StateHasChanged, isPlaying);
        }
        finally
        {
            publishingState = false;
        }
    }

    //THIS IS HOW WE INVOKEASYNC FROM JS
    [JSInvokable(nameof(PlayerjsEvents))]
    public async void PlayerjsEvents(string e ,string id, object data)
    {
        try
        {

            // The old log is appended after the new entry, so the log reads newest first.
            stateLog = $@"
{DateTimeOffset.Now.ToString("HH:mm:ss")}
e: {e}
id: {id}
obj: {data}  
{stateLog}";
            if(e.Equals(AppConstants.play))
            {
                 TrackingService.State = e;
                 await TrackingService.CalculateWatchTime();
                 PublishPlayingState(true);

            }
            // Each of these events stops the watch timer; only play restarts timing, through
            // CalculateWatchTime.
            if (e.Equals(AppConstants.pause) || e.Equals(AppConstants.resolution) || e.Equals(AppConstants.error) || e.Equals(AppConstants.ended))
            {
                TrackingService.State = e;
                await TrackingService.StopTimer();
            }
            if(e.Equals(AppConstants.speed))
            {
                // A JSON number 1.5 gives 1.5; a JSON string "1.5" is parsed with the invariant
                // culture, also giving 1.5.
                TrackingService.Speed = data is JsonElement json
                    ? (json.ValueKind == JsonValueKind.Number ? json.GetDouble() : Convert.ToDouble(json.GetString(), CultureInfo.InvariantCulture))
                    : Convert.ToDouble(data);
            }
            // Only on ready with more than one active screen is quality capped to the lower list;
            // the screen count is only awaited once the event is ready.
            if (e.Equals(AppConstants.ready) && (await _deviceCoordinator.GetActiveScreens()) > 1)
            {
                // Not awaited, so the handler moves on to StateHasChanged without waiting for JS.
                _ = JSRuntime.InvokeVoidAsync("SetQuality", _dotnetRef, "480p, 360p, 240p, 144p, Auto");
            }
            StateHasChanged();
        }
        catch (Exception) 
        {
        }
        
    }
    private async Task DisposeOnMessage(object msg)
    {       
        if (publishingState) return;
        Dispose();
    }
    void OnTrackingMessage(string[] messages)
    {
        // The callback may arrive off the renderer's context, so the change is dispatched through
        // InvokeAsync. It expects at least two entries: message text, then visibility.
        InvokeAsync(() =>
        {
            sharing = true;
            ResolutionMsg = messages[0];
            ResolutionVis = messages[1];
            ResolutionOpen = true;
            StateHasChanged();
        });

    }
    public override void Dispose()
    {
        // StopPlayback is async void, so base.Dispose runs without waiting for StopPlayer to
        // finish.
        StopPlayback(true);
        base.Dispose();
        GC.SuppressFinalize(this);
    }

    protected override async ValueTask DisposeAsync(bool disposing)
    {
        unsubscribeState?.Invoke();
        // After this, JS can no longer reach PlayerjsEvents on this instance.
        _dotnetRef?.Dispose();
        await base.DisposeAsync(disposing);
    }
    private async void StopPlayback(bool disposing)
    {
        if (!sharing && disposing)
        {
                try
                {
                await InvokeAsync(async () =>
                {
                    await JSRuntime.InvokeVoidAsync("StopPlayer", "");
                    // Published with the flag set, so this instance's own handler does not dispose
                    // it again during the call.
                    PublishPlayingState(false);
                });
                }
                catch (Exception) 
                {
                  
                }
        }
    }

}
