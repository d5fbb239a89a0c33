/*
 * Tracks how often and how long a user opens or watches a content item, checks that usage against
 * the limits attached to the current product, and saves the usage. A caller sets CurrentProduct
 * and CurrentContent and then calls Validate, or ValidatePdf for documents. Either one loads or
 * creates the analytics records and builds a ContentValidationTrackingModel that holds credits and
 * debits. CalculateWatchTime then starts a one-second timer: every 30 seconds it adds watch time
 * to that model, saves the details record, and publishes a stop message once a balance runs out.
 * StopTimer, called directly or from the window-closed handler, disposes the timer and runs
 * DisAppearing, which writes the totals back through the data service and the database context.
 */
using Bit.Butil;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Services
{
    public partial class ContentTrackingService : IContentTrackingService
    {
        #region Properties
        public string? State { get; set; }
        /// <summary>
        /// Set to true by any failed limit check and never reset in this class, so it stays true
        /// for the rest of the instance's life.
        /// </summary>
        public bool HasErrors { get; set; }
        /// <summary>
        /// Keyed by error title. Each check adds an entry only when its title is missing, so
        /// repeated failures under the same title keep the first message.
        /// </summary>
        public Dictionary<string, string> ErrorMessages { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// Built by Validate or ValidatePdf. TimerTick and DisAppearing read and change it, so one
        /// of those validations must run first.
        /// </summary>
        public ContentValidationTrackingModel? ContentValidationTrackingModel { get; set; }
        public Analytics21? Analytics21 { get; set; }
        public AnalyticsDetails21? AnalyticsDetails21 { get; set; }
        public AnalyticsLog21? AnalyticsLog21 { get; set; }
        public EvtaBexDto? CurrentProduct { get; set; }
        public RioContentDto? CurrentContent { get; set; }
        /// <summary>
        /// Optional callback that receives a two-element array of strings; every caller checks it
        /// for null before invoking it.
        /// </summary>
        public Action<string[]>? SendMessage { get; set; }
        /// <summary>
        /// Playback rate applied by TimerTick when the watch-time type is not 1. For example, Speed
        /// 1.5 debits 45 seconds per 30-second step.
        /// </summary>
        public double Speed { get; set; } = 1;
        #endregion
        /// <summary>
        /// Created by CalculateWatchTime and disposed by StopTimer.
        /// </summary>
        private Timer? _trackingTimer;
        /// <summary>
        /// Seconds since the timer started. It grows by one per tick and is reset to zero by
        /// DisAppearing.
        /// </summary>
        private int _seconds;
        /// <summary>
        /// Set after the window-closed handler finishes StopTimer, so later close events return
        /// without saving again.
        /// </summary>
        private bool _isOperationLogSaved;

        [AutoInject] private IPubSubService _pubSubService = default!;
        [AutoInject] private IDataService _dataService = default!;
        [AutoInject] private IBitDeviceCoordinator _deviceCoordinator = default!;
        [AutoInject] private IStorageService _storageService = default!;
        [AutoInject] private IWindowEventsService _windowEventsService = default!;

        /// <summary>
        /// Created either in CalculateWatchTime or, if that never ran, in DisAppearing; used only
        /// for the final update of content and product.
        /// </summary>
        DbContext? _db;
        [AutoInject] IDbContextFactory<ClientAppDbContext> _dbContextFactory = default!;

        /// <summary>
        /// Returns an empty string when the product needs no watermark, the serial when no
        /// watermark type is stored, and otherwise text built from the serial and stored user
        /// values according to that type.
        /// </summary>
        public async Task<string> GetWatermarkText()
        {
            if (!CurrentProduct.SerialKeyWaterMarkRequired)
            {
                return string.Empty;
            }

            if (CurrentProduct.SerialKeyWaterMarkText == null)
            {
                return CurrentProduct.SerialKeySerial ?? string.Empty;
            }

            // The local named email holds the serial key serial, so every option that names email
            // shows the serial.
            var displayName = await _storageService.GetItem("displayName");
            var email = CurrentProduct.SerialKeySerial ?? string.Empty;
            var phoneNumber = await _storageService.GetItem("mobilePhone");

            // Unknown type values fall back to the serial. Concatenating a null value adds
            // nothing: for EmailPhoneNumber with serial "ABC" and no stored phone, the result is
            // "ABC; ".
            return (EWatermarkTypes)CurrentProduct.SerialKeyWaterMarkText! switch
            {
                EWatermarkTypes.Email => email,
                EWatermarkTypes.DisplayName => displayName ?? string.Empty,
                EWatermarkTypes.PhoneNumber => phoneNumber ?? string.Empty,
                EWatermarkTypes.EmailDisplayName => email + "; " + displayName,
                EWatermarkTypes.EmailPhoneNumber => email + "; " + phoneNumber,
                EWatermarkTypes.EmailDisplayNamePhoneNumber => $"{email}; {displayName}; {phoneNumber}",
                _ => email,
            };
        }

        /// <summary>
        /// The timer fires at once (due time 0) and then every 1000 ms on a thread-pool thread.
        /// Ticks can therefore run before the context below exists; ticks do not use it.
        /// </summary>
        public async Task CalculateWatchTime()
        {
            _trackingTimer = new Timer(TimerTick, null, 0, 1000);

            // Subscribing here means that closing the window commits the session through
            // OnWindowClosed.
            _windowEventsService.WindowClosed += OnWindowClosed;

            _db = await _dbContextFactory.CreateDbContextAsync();
        }

        /// <summary>
        /// Stamps the details record with the given total and the current time, saves it, and keeps
        /// the returned id so later saves refer to the same record. AnalyticsDetails21 must already
        /// be set by a validation.
        /// </summary>
        public async Task SaveAnalyticsDetailsAfter360SecondsInterval(long watchTimeInSeconds)
        {
            AnalyticsDetails21.WatchTimeInSecondsDetails = watchTimeInSeconds;
            AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;
            AnalyticsDetails21._Id = await _dataService.SaveAnalyticsDetails(AnalyticsDetails21!);
        }

        /// <summary>
        /// Loads the cumulative analytics and the per-content details for this content, product,
        /// user and activation, creating blank records when none exist. It starts a fresh log entry
        /// and builds the tracking model from product limits, stored usage and the product-wide
        /// debit. Any exception returns false without setting HasErrors or adding a message.
        /// </summary>
        public async Task<bool> Validate()
        {
            try
            {
                var contentId = Convert.ToInt32(CurrentContent!.Id);
                var productId = Convert.ToInt32(CurrentProduct!.ProductId);
                var userId = Convert.ToInt32(await _storageService.GetItem("UserId"));
                Analytics21 = await _dataService.GetAnalytics21ById(contentId, productId, Convert.ToInt32(userId), CurrentProduct!.Id);

                // A missing record becomes a default-constructed instance, which this method does
                // not save.
                if (Analytics21 == null)
                {
                    Analytics21 = new Analytics21();
                }

                contentId = Convert.ToInt32(CurrentContent!.Id);
                productId = Convert.ToInt32(CurrentProduct!.ProductId);

                userId = Convert.ToInt32(await _storageService.GetItem("UserId"));
                AnalyticsDetails21 = await _dataService.GetAnalyticsDetailsById(contentId, productId, Convert.ToInt32(userId),
                    CurrentProduct.Id);

                if (AnalyticsDetails21 == null)
                {
                    // New details start with zero opens and zero watch time, so a first session
                    // begins from no recorded usage for this content.
                    AnalyticsDetails21 = new AnalyticsDetails21
                            {
                                StartDateTimeDetails = DateTimeOffset.Now,
                                ProductId = CurrentContent.ProductId,
                                ContentId = Convert.ToInt32(CurrentContent.Id),
                                SyncId = Guid.Empty,
                                ActivationId = CurrentProduct.Id,
                                UserId = Convert.ToInt32(await _storageService.GetItem("UserId")),
                                TenantId = Convert.ToInt32(CurrentProduct.TenantId),
                                OpensDetails = 0,
                                WatchTimeInSecondsDetails = 0
                            };
                }

                // The device type is queried again below for DeviceName, so both fields receive
                // the same value.
                var deviceType = await _deviceCoordinator.GetDeviceType();
                var runningOn = await _deviceCoordinator.IsRunningOnLaptop() ? "laptop" : "mobile";
                // A new log entry is built on every validation; only DisAppearing saves it on this
                // path.
                AnalyticsLog21 = new AnalyticsLog21
                {
                    DeviceType = deviceType,
                    ContentKey = CurrentContent.ContentKey,
                    ContentId = Convert.ToInt32(CurrentContent.Id),
                    ProductId = CurrentContent.ProductId,
                    ActivationId = CurrentProduct.Id,
                    UserId = Convert.ToInt32(await _storageService.GetItem("UserId")),
                    TenantId = Convert.ToInt32(CurrentProduct.TenantId),
                    StartedAt = DateTimeOffset.Now,
                    Sync = false,
                    SyncId = Guid.Empty,
                    SyncDate = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero),
                    DeviceName = await _deviceCoordinator.GetDeviceType(),
                    DeviceIdeom = runningOn,
                    PublicIpAddress = "czogANDr0id"
                };

                // Total watch seconds already debited across this activation; the product-wide
                // limits are measured against it.
                var watchTimeInSecondsDebitForProduct = await _dataService.WatchTimeInSecondsDebitForProductByActivationId(CurrentProduct.Id);

                // Credits come from the serial key and from additional grants, debits from stored
                // analytics; the model derives the balances checked below from these values.
                ContentValidationTrackingModel = new ContentValidationTrackingModel(
                                    opensCreditFromSerialKey: Convert.ToInt32(CurrentProduct.SerialKeyOpens),
                                    opensCreditAdditionalFromAnalytics: Analytics21.AdditionalOpens,
                                    opensDebitFromAnalytics: Analytics21.ConsumedOpens,
                                    opensDebitFromAnalyticsDetails: AnalyticsDetails21.OpensDetails,
                                    watchTimeCreditFromSerialKey: CurrentProduct.SerialKeyWatchTime,
                                    watchTimeCreditAdditionalFromAnalytics: Analytics21.AdditionalWatchTime,
                                    watchTimeInSecondsFromContent: CurrentContent.DurationInSeconds,
                                    watchTimeInSecondsDebitFromAnalytics: Analytics21.ConsumedWatchTime,
                                    watchTimeInSecondsDebitFromAnalyticsDetails: AnalyticsDetails21.WatchTimeInSecondsDetails,
                                    watchTimeInHoursCreditForProduct: CurrentContent.ProductTotalAllowedDuration,
                                    watchTimeInSecondsDebitForProduct: watchTimeInSecondsDebitForProduct,
                                    eWatchTimeType: Convert.ToInt32(CurrentProduct.SerialKeyEWatchTimeType)
                                    );

                // The checks run in order (opens, then watch time, then product total), and the
                // first failure returns, so each call records at most one error.
                if (ContentValidationTrackingModel.OpensBalanceTotal <= 0)
                {
                    if (SendMessage != null) SendMessage([
                        AppStrings.TitleCopyRightScanExpiredProduct,
                            ContentValidationTrackingModel.OpensBalanceTotalMessage
                        ]);

                    HasErrors = true;
                    if (!ErrorMessages.ContainsKey(AppStrings.TitleCopyRightScanExpiredProduct)) ErrorMessages.Add(AppStrings.TitleCopyRightScanExpiredProduct!, ContentValidationTrackingModel.OpensBalanceTotalMessage!);
                    return false;
                }

                if (ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotal <= 0)
                {
                    if (SendMessage != null) SendMessage([
                        AppStrings.TitleCopyRightScanConsumeTimeOver,
                            ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage
                        ]);

                    HasErrors = true;
                    if (!ErrorMessages.ContainsKey(AppStrings.TitleCopyRightScanConsumeTimeOver)) ErrorMessages.Add(AppStrings.TitleCopyRightScanConsumeTimeOver!, ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage!);
                    return false;
                }

                // The serial key total is in hours: 1.5 hours becomes 5400 seconds. A value of
                // zero or less turns this check off.
                var serialKeyTotalAllowedDurationInSeconds = Convert.ToInt32(CurrentProduct.SerialKeyTotalAllowedDuration * 60 * 60);

                if (serialKeyTotalAllowedDurationInSeconds > 0 && ContentValidationTrackingModel.WatchTimeInSecondsDebitForProduct > serialKeyTotalAllowedDurationInSeconds)
                {
                    if (SendMessage != null) SendMessage([AppStrings.TitleCopyRightScanConsumeTimeOver,
                        AppStrings.CopyRightForbiddenPermissionExceeded]);

                    HasErrors = true;
                    if (!ErrorMessages.ContainsKey(AppStrings.TitleCopyRightScanConsumeTimeOver)) ErrorMessages.Add(AppStrings.TitleCopyRightScanConsumeTimeOver, AppStrings.CopyRightForbiddenPermissionExceeded);
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Commits a session only when at least 30 seconds have been debited to the log since the
        /// last commit, which is one or more timer steps. Shorter sessions save only the content
        /// and product state. A commit adds one open, copies the details total, saves details and
        /// log, resets the log counter, recomputes the course percentage, adds the total debit to
        /// ConsumeTime, and moves logs to the weekly table.
        /// </summary>
        public async Task DisAppearing()
        {
            // With no tracking model, the null-conditional comparison is false, so the commit is
            // skipped.
            if (ContentValidationTrackingModel?.WatchTimeInSecondsDebitForAnalyticsLog >= 30)
            {
                AnalyticsDetails21!.OpensDetails += 1;
                AnalyticsDetails21.WatchTimeInSecondsDetails = ContentValidationTrackingModel!.WatchTimeInSecondsDebitFromAnalyticsDetails;
                AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;
                await _dataService.SaveAnalyticsDetails(AnalyticsDetails21);

                Analytics21!.ConsumedOpens += 1;
                await _dataService.SaveAnalyticsDetails(AnalyticsDetails21);

                AnalyticsLog21!.WatchDurationInSeconds = ContentValidationTrackingModel!.WatchTimeInSecondsDebitForAnalyticsLog;
                AnalyticsLog21.EndedAt = DateTimeOffset.Now;
                await _dataService.SaveAnalyticsLog(AnalyticsLog21);
                // Resetting the counter stops a second call from committing the same seconds
                // again.
                ContentValidationTrackingModel!.WatchTimeInSecondsDebitForAnalyticsLog = 0;

                // Example: 300 seconds debited of 1200 content seconds gives 25. Any debit above
                // the content length caps at 100, and a zero debit gives 0 without dividing.
                CurrentContent!.CoursePercentage = ContentValidationTrackingModel!.WatchTimeInSecondsDebitTotal == 0
                    ? 0
                    : ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal > ContentValidationTrackingModel.WatchTimeInSecondsFromContent
                    ? 100
                    : (double)ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal / ContentValidationTrackingModel.WatchTimeInSecondsFromContent * 100;

                CurrentProduct!.ConsumeTime += ContentValidationTrackingModel.WatchTimeInSecondsDebitTotal;

                await _dataService.MoveAnalyticsLogstoWeekTable();
            }

            // Reset so that a later CalculateWatchTime counts from zero again.
            _seconds = 0;

            // When 5 seconds or less remain, the resume position is cleared so the next playback
            // starts from the beginning. For example, duration 600 with SeekTo 597 leaves 3.
            if (CurrentContent!.DurationInSeconds - CurrentContent.SeekTo <= 5)
            {
                CurrentContent.SeekTo = 0;
            }

            // Creates the context only if CalculateWatchTime never did.
            _db ??= await _dbContextFactory.CreateDbContextAsync();

            _db.Update(CurrentContent);
            _db.Update(CurrentProduct!);
            // Saves synchronously, after all awaited data-service calls have finished.
            _db.SaveChanges();
        }

        /// <summary>
        /// Handles documents. It rejects an expired product first, then loads or creates records as
        /// Validate does, and builds the model from open counts only. On success it counts one open
        /// on the in-memory details record and saves the log at once. The details record is not
        /// saved by this method.
        /// </summary>
        public async Task<bool> ValidatePdf()
        {
            try
            {
                if (CurrentProduct!.IsExpired == true)
                {
                    var expirationErrorMessage = string.Format(AppStrings.CopyRightScanExpiredProduct, CurrentProduct.Name);
                    if (SendMessage != null) SendMessage([AppStrings.TitleCopyRightScanExpiredProduct, expirationErrorMessage]);
                    HasErrors = true;
                    if (!ErrorMessages.ContainsKey(AppStrings.TitleCopyRightScanExpiredProduct)) ErrorMessages.Add(AppStrings.TitleCopyRightScanExpiredProduct, expirationErrorMessage!);
                    return false;
                }

                // Using .Value on nullable ids makes a null id throw; the outer catch turns that
                // into false.
                var contentId = CurrentContent!.Id!.Value;
                var productId = CurrentProduct!.ProductId!.Value;
                var userId = Convert.ToInt32(await _storageService.GetItem("UserId"));
                Analytics21 = await _dataService.GetAnalytics21ById(contentId, productId,
                    Convert.ToInt32(userId), CurrentProduct.Id);

                if (Analytics21 == null)
                {
                    Analytics21 = new Analytics21();
                }

                contentId = CurrentContent!.Id!.Value;
                productId = CurrentContent.ProductId;
                userId = Convert.ToInt32(await _storageService.GetItem("UserId"));
                AnalyticsDetails21 = await _dataService.GetAnalyticsDetailsById(contentId, productId, Convert.ToInt32(userId),
                    CurrentProduct.Id);

                if (AnalyticsDetails21 == null)
                {
                    AnalyticsDetails21 = new AnalyticsDetails21
                    {
                        StartDateTimeDetails = DateTimeOffset.Now,
                        ProductId = CurrentContent.ProductId,
                        ContentId = CurrentContent.Id!.Value,
                        SyncId = Guid.Empty,
                        ActivationId = CurrentProduct.Id,
                        UserId = Convert.ToInt32(await _storageService.GetItem("UserId")),
                        TenantId = CurrentProduct.TenantId!.Value,
                        OpensDetails = 0,
                        WatchTimeInSecondsDetails = 0
                    };
                }

                var runningOn = await _deviceCoordinator.IsRunningOnLaptop() ? "laptop" : "mobile";

                AnalyticsLog21 = new AnalyticsLog21
                {
                    StartedAt = DateTimeOffset.Now,
                    ActivationId = CurrentProduct.Id,
                    TenantId = CurrentProduct.TenantId!.Value,
                    Sync = false,
                    UserId = Convert.ToInt32(await _storageService.GetItem("UserId")),
                    DeviceName = Environment.MachineName,
                    ProductId = CurrentContent.ProductId,
                    ContentKey = CurrentContent.ContentKey,
                    ContentId = CurrentContent.Id!.Value,
                    DeviceIdeom = runningOn,
                    DeviceType = "PDF",
                    PublicIpAddress = "czogANDr0id",
                    SyncId = Guid.Empty
                };

                // Only open counts go into the model, so watch-time balances play no part in
                // document validation.
                ContentValidationTrackingModel = new ContentValidationTrackingModel((long)CurrentProduct.SerialKeyOpens!,
                    Analytics21.AdditionalOpens, Analytics21.ConsumedOpens, AnalyticsDetails21.OpensDetails);

                if (ContentValidationTrackingModel.OpensBalanceTotal <= 0)
                {
                    if (SendMessage != null) SendMessage([
                        ContentValidationTrackingModel.OpensBalanceTotalTitle, ContentValidationTrackingModel.OpensBalanceTotalMessage]);
                    HasErrors = true;

                    // Unlike Validate, the error title here comes from the model rather than from
                    // a fixed string.
                    if (ErrorMessages.ContainsKey(ContentValidationTrackingModel.OpensBalanceTotalTitle!)) { return false; }
                    else ErrorMessages.Add(ContentValidationTrackingModel.OpensBalanceTotalTitle!, ContentValidationTrackingModel.OpensBalanceTotalMessage!);

                    return false;
                }

                AnalyticsDetails21.OpensDetails += 1;
                AnalyticsDetails21.EndDateTimeDetails = DateTimeOffset.Now;

                AnalyticsLog21.EndedAt = DateTimeOffset.Now;

                // A failed log save is ignored, so the document still opens.
                try
                {
                    await _dataService.SaveAnalyticsLog(AnalyticsLog21);
                }
                catch (Exception)
                {
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// An async void callback that runs every second. Every 30th tick adds 30 seconds, or 30
        /// scaled by Speed, to three counters, then checks the balances. If a balance is used up,
        /// it notifies, publishes the stop message and returns without saving. All exceptions are
        /// swallowed, so a tick before validation (null model) ends silently.
        /// </summary>
        async void TimerTick(object? state)
        {
            try
            {
                _seconds++;
                if (_seconds % 30 == 0)
                {
                    if (ContentValidationTrackingModel!.EWatchTimeType == 1)
                    {
                        ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails += 30;
                        ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog += 30;
                        ContentValidationTrackingModel.WatchTimeInSecondsDebitForProduct += 30;
                    }
                    else
                    {
                        // Convert.ToInt32 rounds to the nearest integer, half to even: Speed 1.25
                        // gives 37.5, which becomes 38, and Speed 0.75 gives 22.5, which becomes
                        // 22.
                        var watchTimeDebit = Convert.ToInt32(30 * Speed);
                        ContentValidationTrackingModel.WatchTimeInSecondsDebitFromAnalyticsDetails += watchTimeDebit;
                        ContentValidationTrackingModel.WatchTimeInSecondsDebitForAnalyticsLog += watchTimeDebit;
                        ContentValidationTrackingModel.WatchTimeInSecondsDebitForProduct += watchTimeDebit;
                    }

                    // The product-wide check applies only when the product has an hour credit. The
                    // total balance is checked only when that first condition is false.
                    if (ContentValidationTrackingModel!.WatchTimeInHoursCreditForProduct > 0 && ContentValidationTrackingModel.WatchTimeInSecondsBalanceForProduct <= 0)
                    {
                        if (SendMessage != null) SendMessage([
                                ContentValidationTrackingModel.WatchTimeInSecondsBalanceForProductMessage,
                                ContentValidationTrackingModel.WatchTimeInSecondsBalanceForProductTitle
                            ]);

                        // Publishing does not stop this timer; it is disposed only by StopTimer,
                        // so later ticks keep debiting and publishing.
                        _pubSubService.Publish(AppStrings.ContentTrackingServiceStopTimerPubSubMessage, "");
                        return;
                    }
                    else
                    {
                        if (ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotal <= 0)
                        {
                            if (SendMessage != null) SendMessage([
                                ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage,
                                ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalTitle
                            ]);

                            _pubSubService.Publish(AppStrings.ContentTrackingServiceStopTimerPubSubMessage, "");
                            return;
                        }
                    }
                }

                // Same condition as above, so the save happens on the same ticks unless an
                // exhaustion branch already returned.
                if (_seconds % 30 == 0)
                {
                    await SaveAnalyticsDetailsAfter360SecondsInterval(ContentValidationTrackingModel!.WatchTimeInSecondsDebitFromAnalyticsDetails);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Disposes the timer and then commits the session; errors from either step are swallowed.
        /// Dispose does not wait for a tick that is already running.
        /// </summary>
        public async Task StopTimer()
        {
            try
            {
                _trackingTimer?.Dispose();
                await DisAppearing();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs StopTimer and then sets the flag, so later close events return early. The handler
        /// stays subscribed, and its exceptions are swallowed, as an async void handler's must be.
        /// </summary>
        async void OnWindowClosed(object? sender, EventArgs e)
        {
            try
            {
                if (_isOperationLogSaved)
                {
                    return;
                }

                await StopTimer();
                _isOperationLogSaved = true;
            }
            catch (Exception)
            {

            }
        }

#pragma warning restore
    }
}
