using ObroZa.Shared.Dtos.PageDtos;

namespace ObroZa.Client.Core.Components.Pages.Zoom;

[Route("/zoom")]
public partial class ZoomPage : AppComponentBase
{
    [AutoInject] private IBitDeviceCoordinator deviceCoordinator = default!;
    private Timer? _updateTimer;

    private int _activeSince;
    private bool _hasError;
    private string? _errorMessage;

    private string? _errorTitle;

    /// <summary>
    /// Contains all the info needed for an zoom meeting.
    /// </summary>
    [Parameter]
    public ZoomMeetingRequest? ZoomMeetingRequest { get; set; }

    protected override async Task OnInitAsync()
    {
        // Paired with the false publish in Dispose.
        PubSubService.Publish(ClientPubSubMessages.ENABLE_WAKE_LOCK, true);
        // Due time 0 makes the first tick fire at once; period is 1000 ms.
        _updateTimer = new Timer(AppUpdateTimerCallback, null, 0, 1000); // Calls a method every second

        await base.OnInitAsync();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            if (ZoomMeetingRequest is null)
            {
                await JSRuntime.InvokeVoidAsync("initZoomMeetingWithUrl",
                    "https://app.zoom.us/wc/join/MEETING_NUMBER?pwd=MEETING_PASSWORD",
                    "Scheduled Meeting",
                    "MEETING_SIGNATURE",
                    "guest@mail.example");
            }
            else
            {
                // Arguments are passed in the same order as the default call above: join URL (from
                // the number and password), name, signature, email.
                await JSRuntime.InvokeVoidAsync("initZoomMeetingWithUrl",
                    $"https://app.zoom.us/wc/join/{ZoomMeetingRequest.MeetingNumber}?pwd={ZoomMeetingRequest.MeetingPassword}",
                    ZoomMeetingRequest.MeetingName,
                    "MEETING_SIGNATURE",
                    ZoomMeetingRequest.MeetingEmail);
            }
        }

        await base.OnAfterRenderAsync(firstRender);
    }

    private async Task BackClick()
    {
        await JSRuntime.InvokeVoidAsync("leaveMeetingAndGoBack");
    }

    /// <summary>
    /// Runs on a thread-pool thread and is async void, so every exception must be caught here or it
    /// would crash the process; a re-render is requested on the renderer after the fields are set.
    /// </summary>
    private async void AppUpdateTimerCallback(object? state)
    {
        try
        {
            // Ticks once per second, so the screen count is checked every tenth tick, i.e. every
            // ten seconds.
            _activeSince++;
            if (_activeSince % 10 == 0)
            {
                var screensCount = await deviceCoordinator.GetActiveScreens();
                if (screensCount > 1)
                {
                    _errorTitle = AppStrings.MultiScreenDevice;
                    _errorMessage = AppStrings.MultiScreenErrorDescription;
                    _hasError = true;
                    await InvokeAsync(StateHasChanged);
                    // Stops the timer and turns off the wake lock once more than one screen is
                    // seen, so the check does not repeat.
                    Dispose();
                }
            }
        }
        catch (Exception exp)
        {
            _errorTitle = AppStrings.FunctionalError;
            _errorMessage = exp.Message;
            _hasError = true;
            _ = InvokeAsync(StateHasChanged);
        }
    }

    public void Back()
    {
        JSRuntime.InvokeVoidAsync("leaveMeetingAndGoBack");
    }

    public override void Dispose()
    {
        _updateTimer?.Dispose();
        this.PubSubService.Publish(ClientPubSubMessages.ENABLE_WAKE_LOCK, false);
        base.Dispose();
    }
}
