/*
 * Tracks listening analytics for one piece of content on a product activation. Appearing loads the
 * stored summary and detail records for the content, product and user, or creates blank ones, and
 * starts a new log entry stamped with device data. It then feeds the product's limits and the
 * counts already used into a ContentValidationTrackingModel.
 * SaveAnalyticsDetailsAfter360SecondsInterval stores watch time during playback, and Disappearing
 * closes the session. Appearing must run first, since the other methods dereference the records it
 * assigns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;
using ContentValidationTrackingModel = ObroZa.Shared.Dtos.ContentValidationTrackingModel;
using PlayMembers = ObroZa.Client.Windows.Models.PlayMembers;

namespace ObroZa.Client.Windows.PageModels;

public partial class PlayAudioPageModel : ObservableObject
{
    [AutoInject]
    IExceptionHandler exceptionHandler { get; set; } = default!;
    /// <summary>
    /// The content and product being played; Appearing reads every id, limit and duration from it.
    /// </summary>
    public ObroZa.Client.Windows.Models.PlayMembers PlayMember { get; set; } = default!;
    /// <summary>
    /// Assigned by Appearing and read there only to supply the opens and watch-time counts for the
    /// tracking model.
    /// </summary>
    public Analytics21 Analytics21 { get; set; } = default!;
    public AnalyticsDetails21 AnalyticsDetails21 { get; set; } = default!;
    public AnalyticsLog21 AnalyticsLog21 { get; set; } = default!;
    public ContentValidationTrackingModel ContentValidationTrackingModel { get; set; } = default!;
    

    [AutoInject] public readonly IStorageService _settingsService;
    [AutoInject] private readonly IDataService _localDataService = default!;
    [AutoInject] private readonly IBitDeviceCoordinator _deviceService = default!;
    [AutoInject]public readonly IContainerService _containerService = default!;

    /// <summary>
    /// Overwrites the detail watch time with the given total rather than adding to it. It also
    /// writes back the id returned by the save, so the record carries that id into later saves.
    /// </summary>
    public async Task SaveAnalyticsDetailsAfter360SecondsInterval(long watchTimeInSeconds)
    {
        AnalyticsDetails21.WatchTimeInSecondsDetails = watchTimeInSeconds;
        AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;

        AnalyticsDetails21._Id = await _localDataService.SaveAnalyticsDetails(AnalyticsDetails21);
    }

    public async Task Appearing()
    {
        // Convert.ToInt32 turns a null item into 0 and throws on non-numeric text, so a missing
        // user id looks up user 0.
        var userId = await _settingsService.GetItem(App2.ResourceStrings.GetString(3057));

        // Keyed by content id, the product's ProductId, the user id and the activation id, which
        // is product.Id. When no record is found, a blank one gives default counts.
        Analytics21 = await _localDataService.GetAnalytics21ById(Convert.ToInt32(PlayMember.content.Id), Convert.ToInt32(PlayMember.product.ProductId), Convert.ToInt32(userId), PlayMember.product.Id);

        if (Analytics21 is null)
        {
            Analytics21 = new();
        }

        userId = await _settingsService.GetItem(App2.ResourceStrings.GetString(3057));

        // Uses the same four-part key as the summary lookup above.
        var analyticsDetails21 = await _localDataService.GetAnalyticsDetailsById(Convert.ToInt32(PlayMember.content.Id), Convert.ToInt32(PlayMember.product.ProductId), Convert.ToInt32(userId), PlayMember.product.Id);
        AnalyticsDetails21 = analyticsDetails21;

        if (AnalyticsDetails21 is null)
        {
            // A new detail record starts with zero opens and zero watch time. Its ProductId comes
            // from the content, while the lookup used the product's ProductId.
            AnalyticsDetails21 = new()
            {
                ContentId = Convert.ToInt32(PlayMember.content.Id),
                ProductId = PlayMember.content.ProductId,
                ActivationId = PlayMember.product.Id,
                TenantId = Convert.ToInt32(PlayMember.product.TenantId),
                SyncId = Guid.Empty,
                UserId = Convert.ToInt32(await _settingsService.GetItem(App2.ResourceStrings.GetString(3057))),
                OpensDetails = 0,
                WatchTimeInSecondsDetails = 0,
                StartDateTimeDetails = DateTime.Now
            };
            
        }

        string deviceType = await _deviceService.GetDeviceType();

        //check if current device type is embedded or laptop
        bool isRunningLaptop = await _deviceService.IsRunningOnLaptop();
        
        // Picks one of two resource strings depending on whether the device reports running on a
        // laptop.
        string deviceIdeom = isRunningLaptop ? App2.ResourceStrings.GetString(2054) : App2.ResourceStrings.GetString(2062);

        // A fresh log entry is built on each appearance and marked unsynced. Disappearing fills in
        // its end time and duration.
        AnalyticsLog21 log = new()
        {
            ProductId = PlayMember.content.ProductId,
            ContentId = Convert.ToInt32(PlayMember.content.Id),
            ContentKey = PlayMember.content.ContentKey,
            TenantId = Convert.ToInt32(PlayMember.product.TenantId),
            SyncId = Guid.Empty,
            UserId = Convert.ToInt32(await _settingsService.GetItem(App2.ResourceStrings.GetString(3057))),
            SyncDate = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero),
            ActivationId = PlayMember.product.Id,
            StartedAt = DateTime.Now,
            Sync = false,
        };

        log.DeviceName = System.Environment.MachineName;
        log.DeviceIdeom = deviceIdeom;
        log.DeviceType = deviceType;
        log.PublicIpAddress = UriHelper.GetIpAddress();

        AnalyticsLog21 = log;

        // Watch time already debited for the whole activation, passed as the last count to the
        // tracking model.
        long watchTimeInSeconds = await _localDataService.WatchTimeInSecondsDebitForProductByActivationId(PlayMember.product.Id);

        ContentValidationTrackingModel = new ContentValidationTrackingModel(Convert.ToInt64(PlayMember.product.SerialKeyOpens), Analytics21.AdditionalOpens, Analytics21.ConsumedOpens, AnalyticsDetails21.OpensDetails, PlayMember.product.SerialKeyWatchTime, Analytics21.AdditionalWatchTime,
            PlayMember.content.DurationInSeconds, Analytics21.ConsumedWatchTime, AnalyticsDetails21.WatchTimeInSecondsDetails, PlayMember.content.ProductTotalAllowedDuration, watchTimeInSeconds, PlayMember.product.SerialKeyEWatchTimeType);
    }

    public void Disappearing()
    {
        // Sessions under 30 seconds are not recorded. At 29 seconds nothing is saved and opens
        // stay unchanged; at 30 seconds opens rise by one and both records are saved.
        if (ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog >= 30)
        {
            AnalyticsDetails21.OpensDetails += 1;
            // Replaces the detail watch time with the tracking model's running figure instead of
            // adding the session to it.
            AnalyticsDetails21.WatchTimeInSecondsDetails = ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails;
            AnalyticsDetails21.EndDateTimeDetails = DateTime.Now;


            _localDataService.SaveAnalyticsDetails(AnalyticsDetails21);

            AnalyticsLog21.WatchDurationInSeconds = ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog;
            AnalyticsLog21.EndedAt = DateTime.Now;

            _localDataService.SaveAnalyticsLog(AnalyticsLog21);

            // Resetting the counter means a second Disappearing with no new listening falls below
            // the threshold and records nothing.
            ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog = 0;
        }

    }

    [RelayCommand]
    public async Task Back()
    {
    }
}
