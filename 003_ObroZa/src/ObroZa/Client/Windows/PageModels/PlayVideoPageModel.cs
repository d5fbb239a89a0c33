/*
 * Tracks the bookkeeping for one video playback session. Appearing loads or creates the per-user
 * analytics and details records, starts a new session log and builds the tracking model from
 * product limits and past usage. During playback, ResetWatchDuration adds elapsed seconds to the
 * tracking counters and saves the details at intervals. Disappearing closes the session, updates
 * course percentage and product consumed time, saves the content through a new database context
 * and publishes a catalog update. PlayMember must be assigned before Appearing, and Appearing must
 * finish before the other methods run, because they dereference the objects it creates.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Enums;
using ObroZa.Client.Windows.Models;
using ObroZa.Client.Windows.Utils;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Windows.PageModels;

public partial class PlayVideoPageModel : ObservableObject
{
    [AutoInject] IExceptionHandler ExceptionHandler { get; set; } = default!;
    #region Properties

    /// <summary>
    /// Nothing here assigns PlayMember; it must already hold content and product before Appearing
    /// reads from them.
    /// </summary>
    public PlayMembers PlayMember { get; set; } = default!;
    public Analytics21 Analytics21 { get; set; } = default!;
    public AnalyticsDetails21 AnalyticsDetails21 { get; set; } = default!;
    public AnalyticsLog21 AnalyticsLog21 { get; set; } = default!;
    /// <summary>
    /// Replaced on every Appearing, so its counters start again from the values passed into its
    /// constructor.
    /// </summary>
    public ContentValidationTrackingModel ContentValidationTrackingModel { get; set; } = default!;

    [AutoInject] private readonly IDataService localDataService = default!;
    [AutoInject] public readonly IStorageService _settingsService = default!;
    [AutoInject] readonly IBitDeviceCoordinator deviceService = default!;
    [AutoInject] public readonly IContainerService _containerService = default!;
    [AutoInject] public readonly IFilePlayerService _videoStreamingService = default!;
    [AutoInject] IDbContextFactory<ClientAppDbContext> _appDbContextFactory = default!;
    [AutoInject] IPubSubService _pubSubService = default!;
    [AutoInject] IStorageService _storageService = default!;
    #endregion
    public async Task SaveAnalyticsDetailsAfter360SecondsInterval(long watchTimeInSeconds)
    {
        AnalyticsDetails21.WatchTimeInSecondsDetails = watchTimeInSeconds;
        AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;
        // Keeps the id returned by the save on the details object, so the same instance carries it
        // into later saves.
        AnalyticsDetails21._Id = await localDataService.SaveAnalyticsDetails(AnalyticsDetails21);
    }
    /// <summary>
    /// Debits the playing time that has passed from this content's, this session's and the
    /// product's watch time, and saves the running details total every 360 seconds of the session
    /// so watch time survives a crash.
    /// </summary>
    public async Task ResetWatchDuration(TimeSpan elapsed)
    {
        // The cast truncates the fraction: an elapsed value of 1.9 seconds adds 1 to each counter,
        // and the remaining 0.9 is dropped.
        var seconds = (long)elapsed.TotalSeconds;
        ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails += seconds;
        ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog += seconds;
        ContentValidationTrackingModel.WatchTimeInSecondsDebitForProduct += seconds;

        // The save runs only when the log counter lands exactly on a multiple of 360. For example,
        // 359 + 1 = 360 saves, but 358 + 5 = 363 does not. The value saved is the details counter,
        // not the log counter.
        if (ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog % 360 == 0)
            await SaveAnalyticsDetailsAfter360SecondsInterval(ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails);
    }
    public string GetWatermarkText()
    {
        // When a watermark is not required, no storage lookups happen at all.
        if (PlayMember.product.SerialKeyWaterMarkRequired is false)
            return string.Empty;

        if (PlayMember.product.SerialKeyWaterMarkText is null)
        {
            // With no watermark type set, the serial key is used, or an empty string if there is
            // none.
            return PlayMember.product.SerialKeySerial ?? string.Empty;
        }

        var SerialKey = PlayMember.product.SerialKeySerial ?? string.Empty;
        // Waits on the async storage lookups through Result because this method is synchronous.
        var participantEmail = _storageService!.GetItem("participantEmail").Result;
        var participantCPF = _storageService.GetItem("participantCPF").Result;

        // Types are compared as int casts of EWatermarkTypes. Combined types join their parts with
        // tabs, and a null email or CPF interpolates as empty text. Any unmatched code falls back
        // to the serial key.
        return PlayMember.product.SerialKeyWaterMarkText switch
        {
            (int)EWatermarkTypes.SerialKey => SerialKey,
            (int)EWatermarkTypes.Cpf => participantCPF ?? string.Empty,
            (int)EWatermarkTypes.Email => participantEmail ?? string.Empty,
            (int)EWatermarkTypes.Both_Cpf_Email => $"{SerialKey}\t{participantEmail}\t{participantCPF}",
            (int)EWatermarkTypes.Both_SerialKey_Email => $"{SerialKey}\t{participantEmail}",
            (int)EWatermarkTypes.Both_SerialKey_Cpf => $"{SerialKey}\t{participantCPF}",
            _ => SerialKey,
        };
    }
    public async Task Appearing()
    {
        var _dataService = localDataService;
        // Looks up the record by content id, the product's ProductId, the stored "UserId" and the
        // activation id, which is product.Id.
        Analytics21 = await _dataService.GetAnalytics21ById
                                                                (
                                                                    Convert.ToInt32(PlayMember.content.Id),
                                                                    Convert.ToInt32(PlayMember.product.ProductId),
                                                                    Convert.ToInt32(await _settingsService!.GetItem("UserId")),
                                                                    PlayMember.product.Id
                                                                );

        // A missing record becomes a default instance, so the tracking model below takes default
        // additional and consumed values.
        if (Analytics21 == null)
        {
            Analytics21 = new Analytics21();
        }
        _dataService = localDataService;
        AnalyticsDetails21 = await _dataService!.GetAnalyticsDetailsById(
                                                                       Convert.ToInt32(PlayMember.content.Id),
                                                                       Convert.ToInt32(PlayMember.product.ProductId),
                                                                       Convert.ToInt32(await _settingsService.GetItem("UserId")),
                                                                       PlayMember.product.Id
                                                                   );
        if (AnalyticsDetails21 == null)
        {
            // A first viewing starts at zero opens and zero watch time. The record is not saved
            // here; it is first saved by the interval save or by Disappearing.
            AnalyticsDetails21 = new AnalyticsDetails21
            {
                ActivationId = PlayMember.product.Id,
                ContentId = Convert.ToInt32(PlayMember.content.Id),
                ProductId = PlayMember.content.ProductId,
                SyncId = Guid.Empty,
                TenantId = Convert.ToInt32(PlayMember.product.TenantId),
                UserId = Convert.ToInt32(await _settingsService.GetItem("UserId")),
                OpensDetails = 0,
                WatchTimeInSecondsDetails = 0,
                StartDateTimeDetails = DateTimeOffset.Now
            };
        }

        var deviceType = await deviceService!.GetDeviceType();

        var IsSoftwareRunning = await deviceService.IsRunningOnLaptop();
        // The label depends only on IsRunningOnLaptop: true gives "PC DESK", and anything else
        // gives "Mobile".
        var DeviceIdeom = IsSoftwareRunning ? "PC DESK" : "Mobile";

        // A fresh log is created on each appearance, marked unsynced with an empty SyncId.
        // Disappearing fills in its duration and end time.
        AnalyticsLog21 = new AnalyticsLog21
        {
            ActivationId = PlayMember.product.Id,
            ProductId = PlayMember.content.ProductId,
            ContentId = Convert.ToInt32(PlayMember.content.Id),
            ContentKey = PlayMember.content.ContentKey,
            StartedAt = DateTimeOffset.Now,
            Sync = false,
            SyncId = Guid.Empty,
            SyncDate = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero),
            TenantId = Convert.ToInt32(PlayMember.product.TenantId),
            UserId = Convert.ToInt32(await _settingsService.GetItem("UserId")),
            DeviceName = Environment.MachineName,
            DeviceIdeom = DeviceIdeom,
            DeviceType = deviceType,
            PublicIpAddress = UriHelper.GetIpAddress(),
        };

        // Gets the watch time already debited across the whole activation, which the tracking
        // model uses alongside the product limits.
        var dailyMinutesUsed = await _dataService!.WatchTimeInSecondsDebitForProductByActivationId(PlayMember.product.Id);

        ContentValidationTrackingModel = new
        (
            Convert.ToInt64(PlayMember.product.SerialKeyOpens),
            Analytics21.AdditionalOpens,
            Analytics21.ConsumedOpens,
            AnalyticsDetails21.OpensDetails,
            PlayMember.product.SerialKeyWatchTime,
            Analytics21.AdditionalWatchTime,
            PlayMember.content.DurationInSeconds,
            Analytics21.ConsumedWatchTime,
            AnalyticsDetails21.WatchTimeInSecondsDetails,
            PlayMember.content.ProductTotalAllowedDuration,
            dailyMinutesUsed,
            PlayMember.product.SerialKeyEWatchTimeType
        );
    }
    public async Task Disappearing()
    {
        // A session with under 30 seconds of logged watch time adds no open and saves neither
        // details nor log. The percentage and consumed-time steps below still run.
        if
        (
            ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog >= 30
        )
        {
            AnalyticsDetails21.OpensDetails += 1;
            AnalyticsDetails21.WatchTimeInSecondsDetails = ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails;
            AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;
            await localDataService!.SaveAnalyticsDetails(AnalyticsDetails21);
            AnalyticsLog21.WatchDurationInSeconds = ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog;
            AnalyticsLog21.EndedAt = DateTimeOffset.Now;
            await localDataService.SaveAnalyticsLog(AnalyticsLog21);
            // Clears the log counter after saving, so another Disappearing on the same model does
            // not save those seconds again.
            ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog = 0;
        }
        // Gives 0 when nothing was debited and caps at 100 when the debit exceeds the content
        // length. Otherwise it is a ratio: 90 of 360 seconds gives 25.
        PlayMember.content.CoursePercentage = ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal == 0 ? 0 : (
            ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal) > (double)ContentValidationTrackingModel.WatchTimeInSecondsFromContent ? 100 : (
            (double)ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal) / (double)(ContentValidationTrackingModel.WatchTimeInSecondsFromContent) * 100;

        // Only content is passed to db.Update below, so this product change is kept in memory only
        // here.
        PlayMember.product.ConsumeTime += ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal;
        // A new context is created for each call.
        var db = await _appDbContextFactory.CreateDbContextAsync();
        db.Update(PlayMember.content);
        db.SaveChanges();
        // Publishes UpdateCatalog with an empty payload once the content save completes.
        _pubSubService.Publish(PubSubMessageNames.UpdateCatalog, "");
    }

    [RelayCommand]
    public async Task Back()
    {

    }
    public async Task<string> GetLocalUrl()
    {
		// Asks the file player service for a playable URL for AppConstants.LocalFilePath, passing
		// the container service along.
		var url = await _videoStreamingService.GetVideoUrl(AppConstants.LocalFilePath, _containerService);
		return url;
	}

}
