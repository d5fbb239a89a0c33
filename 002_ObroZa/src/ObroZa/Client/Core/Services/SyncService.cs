/*
 * Uploads analytics data stored on this device to a server and stores the server's analytics for
 * each activated product. Products are read from the local database by device key. For each
 * product that needs syncing, its stored details and then its logs are posted, and each set is
 * deleted locally only if its post succeeded. The server's analytics for that activation are then
 * fetched and passed to the data service. Timing depends on last-sync dates kept in storage and on
 * per-product update frequencies. The scheduled sync, the user sync and the product lookup report
 * exceptions through SendMessage instead of throwing.
 */
using Bit.BlazorUI;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using static ObroZa.Shared.Dtos.EntityDto;
using ObroZa.Shared.Services.Contracts;
using Serenity.Services;
using System.Diagnostics;
using System.Net.Http;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// All dependencies come in through the primary constructor and are copied into read-only fields.
/// The class keeps no other state between calls.
/// </summary>
public class SyncService(IRequestProvider requestProvider, IDataService dataService, IAuthTokenProvider tokenProvider, IStorageService storageService, IDbContextFactory<ClientAppDbContext> dbContextFactory, IDateTimeProvider dateTimeProvider) : ISyncService
{
    #region Properties & Fields - Non-Public

    /// <summary>
    /// Receives a two-element array, usually an exception message and its stack trace. When nothing
    /// is assigned, reported errors are dropped.
    /// </summary>
    public Action<string[]>? SendMessage { get; set; }

    private readonly IRequestProvider _requestProvider = requestProvider;
    private readonly IDataService _dataService = dataService;
    private readonly IAuthTokenProvider _tokenProvider = tokenProvider;
    private readonly IStorageService _storageService = storageService;
    private readonly IDbContextFactory<ClientAppDbContext> _dbContextFactory = dbContextFactory;

    private readonly IDateTimeProvider _dateTimeProvider = dateTimeProvider;

    #endregion

    #region Methods - Public

    /// <summary>
    /// Asks the server for one activation's rows by sending a list request with an ActivationId
    /// equality filter, Skip 0 and detail columns. If the request throws or the response has no
    /// entities, the error goes to SendMessage and the method returns null.
    /// </summary>
    public async Task<List<Analytics21>> GetAnalytics21ByActivationId(int activationId, string token)
    {
        EntityListObject<List<Analytics21>>? result = null;

        try
        {
            ListRequest request = new();

            Dictionary<string, object> param = [];
            param.Add("ActivationId", activationId);

            request.EqualityFilter = param;
            request.Skip = 0;
            request.ColumnSelection = ColumnSelection.Details;

            result = await _requestProvider.PostAsync<EntityListObject<List<Analytics21>>, ListRequest>(AppConstants.BaseUrl + AppConstants.Analytics_AnalyticsDataByActivationId, request, token: token);
        }
        catch (Exception ex)
        {
            SendMessage?.Invoke([ex.Message, ex.StackTrace!]);
        }

        return result?.Entities?.ToList()!;
    }

    public async Task SyncCurrentActiveProducts()
    {
        try
        {
            string deviceKey = AppConstants.DeviceKey;

            string? lastSyncCA = await _storageService.GetItem(AppConstants.CA_LastSyncKey);
            // A missing or empty key falls back to the provider's default date, so a first run
            // counts as long overdue and takes the full branch.
            DateTimeOffset lastSyncDate = string.IsNullOrEmpty(lastSyncCA) ? _dateTimeProvider.GetDefaultDate() : _dateTimeProvider.ParseUtcString(lastSyncCA);
            DateTimeOffset currentDate = _dateTimeProvider.GetCurrentDateTime();

            string? lastSyncAPA = await _storageService.GetItem(AppConstants.APA_LastSyncKey);
            DateTimeOffset lastSyncActivatedDate = string.IsNullOrEmpty(lastSyncAPA) ? _dateTimeProvider.GetDefaultDate() : _dateTimeProvider.ParseUtcString(lastSyncAPA);

            // A last-sync date in the future is only reported and the sync goes on. The negative
            // difference then keeps the first six-hour test false.
            if (lastSyncDate > currentDate)
                SendMessage?.Invoke(["Sync Active Products", "lastSyncDate > currentDate"]);

            // The full pass runs when at least 6 hours have passed since the CA sync, or when
            // fewer than 6 hours have passed since the APA date. For example, a CA sync 7h ago
            // gives a full pass. A CA sync 2h ago with an APA date 10h ago falls to the
            // per-product check below.
            if ((currentDate - lastSyncDate).TotalHours >= 6 || (currentDate - lastSyncActivatedDate).TotalHours < 6)
            {
                List<EvtaBexDto> currentActiveProducts = await GetCurrentActiveProductsByDeviceKey(deviceKey);

                // One id marks every product uploaded in this pass, so the server can group them.
                Guid syncId = Guid.NewGuid();

                foreach (EvtaBexDto product in currentActiveProducts)
                {
                    // A null flag counts the same as false, and such products are skipped.
                    if (product.SerialKeyAnalyticsRequired.HasValue && product.SerialKeyAnalyticsRequired.Value == true)
                    {
                        await PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(syncId, product.Id);
                        await GetAndStoreAnalytics21ByActivationId(product.Id);
                    }
                }

                // The timestamp is written only after every product has finished. If a product
                // throws, the catch skips this line and the next call runs the full pass again.
                await _storageService.SetItem(AppConstants.CA_LastSyncKey, _dateTimeProvider.GetCurrentDateTimeAsString(), true);

                syncId = Guid.Empty;
            }
            else
            {
                List<EvtaBexDto> currentActiveProducts = await GetCurrentActiveProductsByDeviceKey(deviceKey);

                foreach (EvtaBexDto product in currentActiveProducts)
                {
                    // Here a product is synced only if it has stored details, a frequency set, and
                    // enough days since its own last sync.
                    if (await _dataService.HasAnalyticsDetails21(product.Id))
                    {
                        if (product.SerialKeyUpdateFrequencyInDays.HasValue)
                        {
                            // The stored last-sync value is a binary-encoded DateTime, decoded and
                            // converted to UTC. Days counts whole days only. With a frequency of
                            // 3, a gap of 3 days 5 hours syncs, but 2 days 23 hours does not.
                            DateTimeOffset lastSyncDateTimeOffset = _dateTimeProvider.ToUtcDateTimeOffset(DateTime.FromBinary(await _dataService.GetLastSyncDateByActivationId(product.Id)));
                            TimeSpan diffTime = currentDate - lastSyncDateTimeOffset;

                            if (diffTime.Days >= product.SerialKeyUpdateFrequencyInDays.Value)
                            {
                                await PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(Guid.Empty, product.Id);
                                await GetAndStoreAnalytics21ByActivationId(product.Id);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            SendMessage?.Invoke([ex.Message, ex.StackTrace!]);
        }
    }

    /// <summary>
    /// Unlike SyncCurrentActiveProducts, this runs whatever the time of the last sync: the stored
    /// logs and details of the signed-in user's products on this device are uploaded under one sync
    /// id, then the server's totals for them are stored. Products with nothing stored are skipped.
    /// </summary>
    public async Task SyncUserProgressAsync()
    {
        try
        {
            // A missing or unparsable id leaves userId at 0, so only products whose UserId equals
            // 0 pass the filter below.
            int.TryParse(await _storageService.GetItem(StorageKeys.UserId), out int userId);

            Guid syncId = Guid.NewGuid();

            foreach (EvtaBexDto product in await GetCurrentActiveProductsByDeviceKey(AppConstants.DeviceKey))
            {
                if (product.UserId != userId)
                    continue;

                // Either stored details or stored logs are enough to upload.
                if (await _dataService.HasAnalyticsDetails21(product.Id) || (await _dataService.GetAnalyticsLogsByActivationId(product.Id)).Count > 0)
                {
                    await PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(syncId, product.Id);
                    await GetAndStoreAnalytics21ByActivationId(product.Id);
                }
            }
        }
        catch (Exception ex)
        {
            SendMessage?.Invoke([ex.Message, ex.StackTrace!]);
        }
    }

    /// <summary>
    /// One access token serves the fetch. The fetch returns null on failure, and that null is
    /// passed on to the data service unchanged.
    /// </summary>
    public async Task GetAndStoreAnalytics21ByActivationId(int activationId)
    {
        string token = await _tokenProvider.GetAccessTokenAsync();

        List<Analytics21> analytic21 = await GetAnalytics21ByActivationId(activationId, token);

        await _dataService.PostAnalyticsByActivationId(analytic21, activationId);
    }

    /// <summary>
    /// Any exception turns into false, and the response body is not read. The caller uses the
    /// result to decide whether to delete the local rows.
    /// </summary>
    public async Task<bool> PostAnalyticsLog21(string token, List<AnalyticsLog21> analyticsLogs)
    {
        try
        {
            EntityObjectAnalytics<List<AnalyticsLog21>> request = new()
            {
                Entity = analyticsLogs
            };

            await _requestProvider.PostAsync<EntityObjectAnalytics<List<AnalyticsLog21>>>(AppConstants.BaseUrl + AppConstants.AnalyticsLog_Url, request, token: token);

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public async Task<bool> PostAnalyticsDetails21(string token, List<AnalyticsDetails21> analyticsDetails)
    {
        try
        {
            EntityObjectAnalytics<List<AnalyticsDetails21>> request = new()
            {
                Entity = analyticsDetails
            };

            await _requestProvider.PostAsync<EntityObjectAnalytics<List<AnalyticsDetails21>>>(AppConstants.BaseUrl + AppConstants.AnalyticsDetails_Url, request, token: token);

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Details are posted before logs, and each set is cleared locally only after its own
    /// successful post. A failed post keeps its rows for the next sync. Exceptions from the token
    /// or data service calls are not caught here and reach the caller.
    /// </summary>
    public async Task PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(Guid syncId, int activationId)
    {
        string token = await _tokenProvider.GetAccessTokenAsync();

        // Post Details
        List<AnalyticsDetails21>? analyticsDetails = await _dataService.GetAnalyticsDetailsByActivationId(activationId);

        // The loaded entities are changed in place while ToList runs. Times are cut to whole
        // seconds, so 10:15:30.750 becomes 10:15:30. Because .Date gives a DateTime of unspecified
        // kind, the rebuilt value takes the machine's local offset.
        analyticsDetails = analyticsDetails.Select(c =>
        {
            c.SyncId = syncId;
            c.StartDateTimeDetails = new DateTimeOffset(c.StartDateTimeDetails.Date.AddSeconds(Math.Truncate(c.StartDateTimeDetails.TimeOfDay.TotalSeconds)));
            c.EndDateTimeDetails = new DateTimeOffset(c.EndDateTimeDetails.Date.AddSeconds(Math.Truncate(c.EndDateTimeDetails.TimeOfDay.TotalSeconds)));

            return c;
        }).ToList();

        if (analyticsDetails is not null && analyticsDetails.Count > 0)
        {
            bool isSendToServerDetails = await PostAnalyticsDetails21(token, analyticsDetails);

            if (isSendToServerDetails)
            {
                await _dataService.DeleteAnalyticsDetailsByActivationId(activationId);
            }
        }

        // Post Log
        List<AnalyticsLog21>? analyticsLogs = await _dataService.GetAnalyticsLogsByActivationId(activationId);

        analyticsLogs = analyticsLogs.Select(c =>
        {
            c.SyncId = syncId;

            // The clock is read once per log, so logs in one batch can carry slightly different
            // sync dates.
            c.SyncDate = _dateTimeProvider.GetCurrentDateTime().DateTime;
            c.Sync = true;

            return c;
        }).ToList();

        if (analyticsLogs is not null && analyticsLogs.Count > 0)
        {
            bool isSendToServerLog = await PostAnalyticsLog21(token, analyticsLogs);

            if (isSendToServerLog)
            {
                await _dataService.DeleteAnalyticsLogsByActivationId(activationId);
            }
        }
    }

    #endregion

    #region Methods - Non-Public

    /// <summary>
    /// Each call opens a new context from the factory and reads the matching rows into a list. If
    /// anything fails, the empty list is returned and the calling loops do nothing.
    /// </summary>
    private async Task<List<EvtaBexDto>> GetCurrentActiveProductsByDeviceKey(string deviceKey)
    {
        List<EvtaBexDto>? currentActiveProducts = [];

        try
        {
            ClientAppDbContext db = await _dbContextFactory.CreateDbContextAsync();

            var query = db.EvtaBexs.Where(c => c.DeviceKey == deviceKey);

            currentActiveProducts = [.. query];
        }
        catch (Exception ex)
        {
            SendMessage?.Invoke([ex.Message, ex.StackTrace!]);
        }

        return currentActiveProducts;
    }

    #endregion
}
