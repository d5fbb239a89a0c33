/*
 * Runs the video-on-demand playback page. When a page request arrives, it exposes the request's
 * product and content. On appearing, it loads or creates the per-content analytics records, builds
 * a ContentValidationTrackingModel from the serial key limits and recorded usage, and then either
 * shows an access dialog or fetches the playback Source from the content controller. Appearing
 * must run before Disappearing or the periodic save, because those use AnalyticsDetails21,
 * AnalyticsLog21 and ContentValidationTrackingModel through the null-forgiving operator. On
 * disappearing, a session counted at 30 seconds or more adds one open and writes the details and
 * log through the data service.
 */
using System.Windows;
using Babel.Licensing;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Pages;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services.Contracts;
using System.Diagnostics.CodeAnalysis;
using ShowPageRequest = ObroZa.Shared.Dtos.PageDtos.ShowPageRequest;

namespace ObroZa.Client.Windows.PageModels;

public partial class PlayVodPageModel : ObservableObject
{
    [AutoInject] private IExceptionHandler exceptionHandler { get; set; } = default!;

    /// <summary>
    /// Aggregate usage record for this content, product, user and activation. When none is found, a
    /// blank instance replaces it, so its additional and consumed values can still feed the
    /// tracking model.
    /// </summary>
    public Analytics21? Analytics21 { get; set; }
    public AnalyticsDetails21? AnalyticsDetails21 { get; set; }
    public AnalyticsLog21? AnalyticsLog21 { get; set; }
    public ContentValidationTrackingModel? ContentValidationTrackingModel { get; set; }

    /// <summary>
    /// Writes the elapsed watch time and the current end time into the details record. It then
    /// stores the id returned by the save on the same object, so that object carries the id into
    /// later saves. AnalyticsDetails21 must already be set by Appearing.
    /// </summary>
    public async Task SaveAnalyticsDetailsAfter360SecondsInterval(long watchTimeInSeconds)
    {
        AnalyticsDetails21!.WatchTimeInSecondsDetails = watchTimeInSeconds;
        AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;
        AnalyticsDetails21._Id = await dataService.SaveAnalyticsDetails(AnalyticsDetails21!);
    }

    [AutoInject] private readonly IDataService dataService = default!;
    [AutoInject] private readonly IAuthTokenProvider tokenProvider = default!;
    [AutoInject] private readonly IProductService productService = default!;
    [AutoInject] private readonly IContentService contentService = default!;

    [AutoInject] private IContentController contentController = default!;

    [AutoInject] public readonly IStorageService _settingsService = default!;

    [AutoInject] private readonly IBitDeviceCoordinator deviceService = default!;

    [AutoInject] public readonly IContainerService _containerService = default!;

    [ObservableProperty] private ShowPageRequest? pageRequest;

    /// <summary>
    /// Generated hook for the pageRequest observable property. A null request leaves CurrentProduct
    /// and CurrentContent unchanged.
    /// </summary>
    partial void OnPageRequestChanged(ShowPageRequest? value)
    {
        if (value is not null)
        {
            CurrentProduct = value.Product;
            CurrentContent = value.Content;
        }
    }

    [ObservableProperty] private EvtaBexDto? currentProduct;

    [ObservableProperty] private RioContentDto? currentContent;

    /// <summary>
    /// Playback address returned by the content controller. It is set only when both the opens
    /// balance and the watch-time balance are positive.
    /// </summary>
    [ObservableProperty] private string? source;

    public async Task Appearing()
    {
        // PageRequest must already be set here. Every id passes through Convert.ToInt32, so a
        // non-numeric stored UserId throws FormatException, while a null one converts to 0.
        string userIdString = await _settingsService.GetItem("UserId");
        this.Analytics21 = await this.dataService.GetAnalytics21ById(Convert.ToInt32(PageRequest!.Content.Id), Convert.ToInt32(PageRequest.Product.ProductId), Convert.ToInt32(userIdString), this.PageRequest.Product.Id);
        if (this.Analytics21 is null)
        {
            this.Analytics21 = new Analytics21();
        }

        userIdString = await _settingsService.GetItem("UserId");
        this.AnalyticsDetails21 = await this.dataService.GetAnalyticsDetailsById(Convert.ToInt32(PageRequest.Content.Id), Convert.ToInt32(PageRequest.Product.ProductId), Convert.ToInt32(userIdString), this.PageRequest.Product.Id);
        // When no details record exists yet, a new one starts with zero opens and zero watch time,
        // timestamped now.
        if (this.AnalyticsDetails21 is null)
        {
            var newAnalyticsDetails21 = new AnalyticsDetails21
            {
                SyncId = Guid.Empty,
                TenantId = Convert.ToInt32(PageRequest.Product.TenantId),
                UserId = Convert.ToInt32(await _settingsService.GetItem("UserId")),
                ActivationId = PageRequest.Product.Id,
                ProductId = PageRequest.Content.ProductId,
                ContentId = Convert.ToInt32(PageRequest.Content.Id),
                OpensDetails = 0,
                WatchTimeInSecondsDetails = 0,
                StartDateTimeDetails = DateTimeOffset.Now
            };
            AnalyticsDetails21 = newAnalyticsDetails21;
        }

        var deviceType = await this.deviceService.GetDeviceType();
        string deviceTypeString = deviceType;
        // IsRunningOnLaptop only chooses the device label text stored in the log.
        string deviceIdeomString = await deviceService.IsRunningOnLaptop() ? "Windows Laptop" : "Windows Desktop";
        var analyticsLog21 = new AnalyticsLog21
        {
            SyncDate = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero),
            SyncId = Guid.Empty,
            Sync = false,
            ContentId = Convert.ToInt32(PageRequest.Content.Id),
            ContentKey = PageRequest.Content.ContentKey,
            TenantId = Convert.ToInt32(PageRequest.Product.TenantId),
            UserId = Convert.ToInt32(await _settingsService.GetItem("UserId")),
            StartedAt = DateTimeOffset.Now,
            ActivationId = PageRequest.Product.Id,
            ProductId = PageRequest.Content.ProductId,
            DeviceName = Environment.MachineName,
            DeviceIdeom = deviceIdeomString,
            DeviceType = deviceTypeString,
            PublicIpAddress = UriHelper.GetIpAddress()
        };
        AnalyticsLog21 = analyticsLog21;

        var watchTimeInSecondsDebitForProductByActivationId = await this.dataService.WatchTimeInSecondsDebitForProductByActivationId(PageRequest.Product.Id);
        // Combines the serial key limits, the additional and consumed amounts, this content's
        // details and the activation-wide debited seconds. Its two balance totals gate playback
        // below.
        this.ContentValidationTrackingModel = new ContentValidationTrackingModel(Convert.ToInt64(PageRequest.Product.SerialKeyOpens), Analytics21.AdditionalOpens, Analytics21.ConsumedOpens,
            this.AnalyticsDetails21.OpensDetails, PageRequest.Product.SerialKeyWatchTime, Analytics21.AdditionalWatchTime, PageRequest.Content.DurationInSeconds, Analytics21.ConsumedWatchTime,
            this.AnalyticsDetails21.WatchTimeInSecondsDetails, PageRequest.Content.ProductTotalAllowedDuration, watchTimeInSecondsDebitForProductByActivationId, PageRequest.Product.SerialKeyEWatchTimeType);
        // Opens are checked first, so only the opens message shows when both balances are
        // exhausted. For example, OpensBalanceTotal 0 with WatchTimeInSecondsBalanceTotal -5 shows
        // the opens dialog.
        if (this.ContentValidationTrackingModel.OpensBalanceTotal <= 0)
        {
            await CustomDialog.ShowAsync("ACESSO INVÁLIDO", this.ContentValidationTrackingModel.OpensBalanceTotalMessage);
        }
        else if (this.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotal <= 0)
        {
            await CustomDialog.ShowAsync("ACESSO INVÁLIDO", this.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage);
        }
        else
        {
            // The request pairs the current product's activation id with the content id and the
            // app's device key.
            var playWithZalritiaRequest = new Vod { 
                ActivationId = CurrentProduct!.Id, 
                ContentId = CurrentContent!.Id, 
                DeviceKey =  AppConstants.DeviceKey  
            };
            var accessToken = await tokenProvider.GetAccessTokenAsync();
            var videoSourceRequest = await contentController.Retrieve2(playWithZalritiaRequest);
            Source = videoSourceRequest;
            await Task.Delay(100); //needed for WebView
        }
    }

    public void Disappearing()
    {
        // Sessions under 30 counted seconds write nothing. For example, 29 skips both saves, while
        // 45 adds one open and logs 45 seconds.
        if (ContentValidationTrackingModel!.WatchTimeInSecondsDebitForAnalyticsLog >= 30)
        {
            AnalyticsDetails21!.OpensDetails = AnalyticsDetails21.OpensDetails + 1;
            // Details take the model's cumulative debit for this content, while the log below
            // takes only this session's seconds.
            AnalyticsDetails21.WatchTimeInSecondsDetails = ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails;
            AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;

            dataService.SaveAnalyticsDetails(AnalyticsDetails21!);
            AnalyticsLog21!.EndedAt = DateTimeOffset.Now;
            AnalyticsLog21.WatchDurationInSeconds = ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog;

            dataService.SaveAnalyticsLog(AnalyticsLog21!);
            // Resetting the counter means a repeated call with no newly counted time fails the
            // 30-second check and skips the saves.
            ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog = 0;
        }
    }

    [RelayCommand]
    public Task Back()
    {
        return Task.CompletedTask;
    }
}
