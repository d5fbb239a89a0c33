/*
 * A Blazor page plays one video for the signed-in user, after loading that user's product and
 * content records from the local database. On first render it starts a JavaScript player: for VOD
 * it uses the local file path directly, and otherwise it uses a URL from the player service.
 * Progress visibility travels over a pub/sub channel. Init publishes true, the player's "ready"
 * event publishes false, and a true message calls playerInstance.stop. Leaving for a route that
 * contains "Player" and ends in a number closes the player, saves both records and reloads the
 * product page. Disposal stops and destroys the JS player and releases the subscription and
 * handler.
 */
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;


namespace ObroZa.Client.Core.Components.Pages.Players;

[Authorize]
[Route("/openvideopage/{ProductId:int}/{ContentId:int}/{IsVod:bool}")]
public partial class OpenVideoPlayerPage : AppComponentBase
{
    [AutoInject] private IBitDeviceCoordinator _deviceCoordinator;
    [AutoInject] private IContainerService _containerService;
    [AutoInject] private IFilePlayerService _playerService;
    [AutoInject] private IDbContextFactory<ClientAppDbContext> _dbContextFactory;
    [AutoInject] private IStorageService _storageService;
    [AutoInject] private IScreenService _screenService;

    /// <summary>
    /// Only DisposeAsync sets this, and StopPlayer checks it too, so the JS destroy call runs at
    /// most once.
    /// </summary>
    private bool _stoppingPlayer;
    /// <summary>
    /// JS gets this reference in playPlaylist so the player can call PlayerjsEvents back.
    /// </summary>
    private DotNetObjectReference<OpenVideoPlayerPage> dotNetReference;
    private IDisposable navigationLockHandler;
    /// <summary>
    /// Holds the action returned by Subscribe, which DisposeAsync invokes to detach the listener.
    /// </summary>
    private Action unsubscribeProgress;

    private string _htmlContent = "";
    /// <summary>
    /// Holds a log of player events, with the newest entry placed first.
    /// </summary>
    private string _htmlContentTemp = string.Empty;

    private string _statusMessage;
    private string _statusDetail;

    private bool _isHtmlVisible = false;

    public string Source { get; set; }


    /// <summary>
    /// Loaded in OnInitAsync; later reads use its watermark fields and Id.
    /// </summary>
    private EvtaBexDto prod { get; set; }
    private RioContentDto cont { get; set; }

    [Parameter] 
    public int ProductId { get; set; }
    [Parameter] 
    public int ContentId { get; set; }
    [Parameter] 
    public bool IsVod { get; set; }

    protected override async Task OnInitAsync()
    {
        int userId;

        dotNetReference = DotNetObjectReference.Create(this);

        var context = await _dbContextFactory.CreateDbContextAsync();

        var usId = await _storageService.GetItem("UserId");
        userId = Convert.ToInt32(usId);

        // SingleAsync throws when no row or more than one row matches, so init fails if the
        // product or content does not belong to this user.
        prod = await context.EvtaBexs.SingleAsync(x => x.Id == ProductId && x.UserId == userId);
        cont = await context.RioContents.SingleAsync(x => x.Id == ContentId && x.LocalUserId == userId);

        unsubscribeProgress = PubSubService.Subscribe(AppPubSubMessages.IncreaseProgressVisible, async msg =>
        {
            if (msg is true)
                await JSRuntime.InvokeVoidAsync("playerInstance.stop", "");
        });
        PubSubService.Publish(AppPubSubMessages.IncreaseProgressVisible, true);

        // Lets leaving this page trigger CloseInfo, which saves the records before the view goes
        // away.
        navigationLockHandler = NavigationManager.RegisterLocationChangingHandler(OnLocationChanging);

        await base.OnInitAsync();
    }

    private async ValueTask OnLocationChanging(LocationChangingContext context)
    {
        // For "/Player/5/12", the split gives "", "Player", "5", "12"; the last part parses as an
        // int, so CloseInfo runs. For "/home" the method returns and does nothing.
        string[] segments = context.TargetLocation.Split('/');
        string lastSegment = segments[segments.Length - 1];
        if (!segments.Any(x => x.Contains("Player")))
        {
            return;
        }
        else if (!int.TryParse(lastSegment, out _))
        {
            return;
        }
        else
        {
            await CloseInfo();
        }
    }

    protected override async Task OnAfterFirstRenderAsync()
    {


        // VOD plays the local path as it is, while other content needs a URL resolved through the
        // container service.
        if (IsVod)
            Source = Shared.Dtos.AppConstants.LocalFilePath;
        else
            Source = await _playerService.GetVideoUrl(Shared.Dtos.AppConstants.LocalFilePath, _containerService);

        // An empty source shows an error status and skips playback entirely.
        if (string.IsNullOrEmpty(Source))
        {
            _statusMessage = AppStrings.VideoURLNotFound;
            _isHtmlVisible = true;
            _statusDetail = AppStrings.Security_UserCredentialKeyIsWrong;

            return;
        }

        try
        {
            // The watermark argument is the serial only when the product requires it, otherwise an
            // empty string.
            await JSRuntime.InvokeVoidAsync("playerInstance.playPlaylist", dotNetReference, "player", Source, true, prod.SerialKeyWaterMarkRequired ? prod.SerialKeySerial : "");
        }

        catch
        {
            // ignored
        }
    }

    private void ShowProgress(bool visible)
    {
        PubSubService.Publish(AppPubSubMessages.IncreaseProgressVisible, visible);
    }


    /// <summary>
    /// JS calls this with an event name. Because it is async void, every exception is caught here
    /// and turned into a visible status.
    /// </summary>
    [JSInvokable("PlayerjsEvents")]
    public async void PlayerjsEvents(string e, string id, object data)
    {
        try
        {
            _htmlContentTemp = $"Time:{DateTimeOffset.Now.ToString("HH:mm:ss")}<br/>Event: {e}<br/>Id:{id}<br/>Data:{data}<br/>{_htmlContentTemp}";

            switch (e)
            {
                case "done":
                    break;

                case "ready":

                    // The player is ready, so the progress indicator is hidden.
                    PubSubService.Publish(AppPubSubMessages.IncreaseProgressVisible, false);
                    break;
                case "error":
                    _statusMessage = AppStrings.SomethingWentWrongPlayerJsError;
                    _isHtmlVisible = true;
                    _statusDetail = "";
                    break;
                default:
                    break;
            }
            StateHasChanged();
        }
        catch (Exception ex)
        {
            _statusMessage = AppStrings.SomethingWentWrongPlayerJsError;
            _statusDetail = ex.Message;
            _isHtmlVisible = true;
        }
    }


    /// <summary>
    /// Expects at least two entries, message then detail. The update is marshalled onto the
    /// renderer's context.
    /// </summary>
    private void ShowStatus(string[] msg)
    {
        InvokeAsync(() =>
        {
            _statusMessage = msg[0];
            _statusDetail = msg[1];
            _isHtmlVisible = true;
            StateHasChanged();
        });
    }

    /// <summary>
    /// Closes the player on the renderer's context first. Then Update on a fresh context attaches
    /// both records as modified and SaveChanges writes them synchronously, before a forced full
    /// load of the product page.
    /// </summary>
    private async Task CloseInfo()
    {
        await InvokeAsync(async () =>
        {
            await _playerService.CloseAsync();
            ShowProgress(false);
        });

        var context = await _dbContextFactory.CreateDbContextAsync();
        context.Update(cont);
        context.Update(prod);
        context.SaveChanges();

        NavigationManager.NavigateTo($"/product/{prod.Id}", true);
    }



    /// <summary>
    /// Acts only when disposing is true and DisposeAsync has not already begun stopping.
    /// </summary>
    private async void StopPlayer(bool disposing = false)
    {
        try
        {
            if (!_stoppingPlayer && disposing)
            {
                await InvokeAsync(async () =>
                {
                    await JSRuntime.InvokeVoidAsync("playerInstance.stop", "");
                    ShowProgress(false);
                });
            }
        }
        catch
        {
            // ignored
        }
    }



    /// <summary>
    /// The stop call is queued on a background task and not awaited, so synchronous disposal does
    /// not block on JS interop.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        Task.Run(async () =>
        {
            await InvokeAsync(async () =>
            {
                await JSRuntime.InvokeVoidAsync("playerInstance.stop", "");
                ShowProgress(false);
            });
        });
    }

    protected override async ValueTask DisposeAsync(bool disposing)
    {
        await base.DisposeAsync(disposing);

        navigationLockHandler?.Dispose();
        unsubscribeProgress?.Invoke();

        // The flag is set before the awaited destroy so a second pass skips it.
        if (!_stoppingPlayer && disposing)
        {
            _stoppingPlayer = true;

            await InvokeAsync(async () =>
            {
                await JSRuntime.InvokeVoidAsync("playerInstance.Destroy", "");
                ShowProgress(false);
            });
        }
    }
}
