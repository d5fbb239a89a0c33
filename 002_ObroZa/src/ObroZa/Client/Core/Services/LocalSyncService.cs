/*
 * Moves analytics records for one activation between a remote sync service and a local data store,
 * fetching an access token before any other step. One path pulls remote records and writes them
 * locally. The other pushes the locally held details and then the logs, tagging each record with
 * the caller's sync id. Local records are deleted only after the remote post returns true, so a
 * failed post leaves them in place for a later attempt.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Services;

public class LocalSyncService : ILocalSyncService
{
    private readonly IAuthTokenProvider? _authTokenProvider;
    private readonly IDataService? _localDataService;
    private readonly ISyncService? _syncService;

    public LocalSyncService(IDataService localDataService, ISyncService syncService, IAuthTokenProvider authTokenProvider)
    {
        _localDataService   = localDataService;
        _syncService        = syncService;
        _authTokenProvider  = authTokenProvider;
    }


    /// <summary>
    /// Gets a token, pulls the activation's records from the sync service and passes them to the
    /// local store.
    /// </summary>
    public async Task GetAndStoreAnalytics21ByActivationId(int activationId)
    {
        var token           = await _authTokenProvider!.GetAccessTokenAsync();
        var analytics21s    = await _syncService!.GetAnalytics21ByActivationId(activationId, token);

        await _localDataService!.PostAnalyticsByActivationId(analytics21s, activationId);
    }

    public async Task PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(Guid syncId, int activationId)
    {
        var token = await _authTokenProvider!.GetAccessTokenAsync();

        var analyticsDetails21List = await _localDataService!.GetAnalyticsDetailsByActivationId(activationId);
        analyticsDetails21List = analyticsDetails21List.Select(c =>
        {
            c.SyncId            = syncId;
            // Keeps the date and drops the fractional seconds, so 10:15:30.789 becomes 10:15:30.
            c.StartDateTimeDetails = c.StartDateTimeDetails.Date.AddSeconds(Math.Truncate(c.StartDateTimeDetails.TimeOfDay.TotalSeconds));
            c.EndDateTimeDetails   = c.EndDateTimeDetails.Date.AddSeconds(Math.Truncate(c.EndDateTimeDetails.TimeOfDay.TotalSeconds));

            return c;
        }).ToList();

        if (analyticsDetails21List != null && analyticsDetails21List.Count > 0)
        {

            var response = await _syncService!.PostAnalyticsDetails21(token, analyticsDetails21List);

            if (response)
            {
                await _localDataService!.DeleteAnalyticsDetailsByActivationId(activationId);
            }

        }


        // Runs whether or not the details post succeeded, and reuses the token fetched at the
        // start.
        var analyticsLog21List  = await _localDataService.GetAnalyticsLogsByActivationId(activationId);
        analyticsLog21List = analyticsLog21List.Select(c =>
        {
            c.SyncId            = syncId;
            // Stamped with local clock time before the post, so these values are set even when the
            // post fails.
            c.SyncDate          = DateTime.Now;
            c.Sync              = true;


            return c;
        }).ToList();
        if (analyticsLog21List != null && analyticsLog21List.Count > 0)
        {
            var response = await _syncService!.PostAnalyticsLog21(token, analyticsLog21List);
            if (response)
            {
                await _localDataService.DeleteAnalyticsLogsByActivationId(activationId);
            }
        }
    }
}
