/*
 * Keeps per-activation viewing analytics in a local EF Core database, across four tables:
 * aggregate analytics rows, per-content detail rows, raw watch logs and a weekly copy of those
 * logs. Every method opens and disposes its own context from the injected factory, so no tracked
 * entities carry over between calls and each method saves its own work. Detail rows are upserted
 * by user, activation, product and content. Aggregate rows for an activation are replaced as a
 * whole. Logs are copied into the weekly table, which is then trimmed to one month.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services;

public partial class DataService : IDataService
{
    /// <summary>
    /// Filled by AutoInject and used by every method to create a short-lived context, so it must be
    /// set before any call.
    /// </summary>
    [AutoInject]
    public IDbContextFactory<ClientAppDbContext> AppDbContextFactory { get; set; }

    /// <summary>
    /// Adds the detail rows' watch seconds to the aggregate rows' consumed time for one activation;
    /// for example, detail rows of 120 and 30 plus a consumed value of 600 give 750.
    /// </summary>
    public async Task<long> WatchTimeInSecondsDebitForProductByActivationId(long activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var totalWatchTimeInSecondsDetails = context.RioAnalyticsDetails21
            .Where(analytic => analytic.ActivationId == activationId)
            .Sum(analytic => analytic.WatchTimeInSecondsDetails);

        var totalWatchTimeInSecondsConsumed = context.RioAnalytics21
            .Where(analytic => analytic.ActivationId == activationId)
            .Sum(analytic => analytic.ConsumedWatchTime);

        var total = totalWatchTimeInSecondsDetails + totalWatchTimeInSecondsConsumed;
        return total;
    }

    /// <summary>
    /// A null argument returns 0 without touching the database; otherwise the row matching user,
    /// activation, product and content is overwritten, or a new row is inserted.
    /// </summary>
    public async Task<int> SaveAnalyticsDetails(AnalyticsDetails21 analyticsDetails21)
    {
        if (analyticsDetails21 == null)
            return 0;

        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var existingAnalyticsDetails = await context.RioAnalyticsDetails21
            .FirstOrDefaultAsync(ad =>
                ad.UserId == analyticsDetails21.UserId &&
                ad.ActivationId == analyticsDetails21.ActivationId &&
                ad.ProductId == analyticsDetails21.ProductId &&
                ad.ContentId == analyticsDetails21.ContentId);

        if (existingAnalyticsDetails != null)
        {
            // The incoming object takes the stored key so that the update targets the existing
            // row.
            analyticsDetails21._Id = existingAnalyticsDetails._Id;
            // The context cannot track two instances with the same key, so the loaded row is
            // detached first; without this, the Attach below would throw.
            context.Entry(existingAnalyticsDetails).State = EntityState.Detached;

            context.RioAnalyticsDetails21.Attach(analyticsDetails21);
            // Modified marks every property, so all values of the incoming object, including
            // default ones, overwrite the stored row.
            context.Entry(analyticsDetails21).State = EntityState.Modified;

            await context.SaveChangesAsync();
        }
        else
        {
            await context.AddAsync(analyticsDetails21);
            await context.SaveChangesAsync();
        }

        // In both branches the key is read after saving, so the caller gets the row's _Id as the
        // entity holds it.
        return analyticsDetails21._Id;
    }

    public async Task<int> SaveAnalyticsLog(AnalyticsLog21 analyticsLog21)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        // With a store-generated key, Update inserts an entity whose _Id is the default value and
        // updates one whose _Id is already set.
        context.RioAnalyticsLog21.Update(analyticsLog21);
        await context.SaveChangesAsync();
        return analyticsLog21._Id;
    }

    /// <summary>
    /// Returns the newest LastSyncDate for the activation, or the Unix epoch when there is none,
    /// encoded with DateTime.ToBinary so callers must decode it with DateTime.FromBinary.
    /// </summary>
    public async Task<long> GetLastSyncDateByActivationId(long activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var analytics = context.RioAnalytics21
            .Where(analytics => analytics.ActivationId == activationId)
            .OrderByDescending(analytics => analytics.LastSyncDate);

        DateTimeOffset syncDate;

        // Any and First each run their own query against the ordered set.
        if (analytics.Any())
        {
            syncDate = analytics.First().LastSyncDate.DateTime;
        }
        else
        {
            syncDate = DateTimeOffset.UnixEpoch;
        }

        return syncDate.DateTime.ToBinary();
    }

    public async Task DeleteAnalyticsDetailsByActivationId(long activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        // RemoveRange loads the matching rows into the context and deletes them when
        // SaveChangesAsync runs.
        context.RioAnalyticsDetails21.RemoveRange(context.RioAnalyticsDetails21
            .Where(analytic => analytic.ActivationId == activationId));

        await context.SaveChangesAsync();
    }

    public async Task DeleteAnalyticsLogsByActivationId(long activationId)
    { 
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        context.RioAnalyticsLog21.RemoveRange(context.RioAnalyticsLog21
            .Where(analytic => analytic.ActivationId == activationId));

        await context.SaveChangesAsync();
    }

    public async Task PostAnalyticsByActivationId(List<Analytics21> analytics21sByActivationId, long activationId)
    {
        // A null list leaves the stored rows untouched, while an empty list deletes the
        // activation's rows and adds none.
        if (analytics21sByActivationId == null)
            return;

        using var context = await AppDbContextFactory.CreateDbContextAsync();

        //delete old analytics first
        var analytics = context.RioAnalytics21.Where(analytic => analytic.ActivationId == activationId);

        if (analytics.Any())
        {
            // ExecuteDeleteAsync runs straight against the database and bypasses the change
            // tracker, so the deletion is done before the insert below and the following save has
            // nothing pending.
            await context.RioAnalytics21.Where(analytic => analytic.ActivationId == activationId)
                .ExecuteDeleteAsync();

            await context.SaveChangesAsync();
        }

        await context.RioAnalytics21.AddRangeAsync(analytics21sByActivationId);
        await context.SaveChangesAsync();
    }

    public async Task<List<AnalyticsLog21>> GetAnalyticsLogsByActivationId(long activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        // The context is disposed on return, so the returned entities are untracked and any edits
        // have to go back through the save methods.
        var analytics = context.RioAnalyticsLog21.Where(x => x.ActivationId == activationId).ToList();
        return analytics;
    }

    public async Task<List<AnalyticsDetails21>> GetAnalyticsDetailsByActivationId(long activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var analytics = context.RioAnalyticsDetails21.Where(x => x.ActivationId == activationId).ToList();
        return analytics;
    }
    
    /// <summary>
    /// Content is not filtered here, so with several content rows the first match is returned; null
    /// means no row was found.
    /// </summary>
    public async Task<Analytics21> GetAnalytics21ById(int ProductId, int UserId, int activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var analytics = await context.RioAnalytics21.Where(x => x.ActivationId == activationId && x.ProductId == ProductId && x.UserId == UserId).FirstOrDefaultAsync();
        return analytics;
    }

    /// <summary>
    /// Same lookup narrowed to one content; returns null when no row matches.
    /// </summary>
    public async Task<Analytics21> GetAnalytics21ById(int ContentId, int ProductId, int UserId, int activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var analytics = await context.RioAnalytics21.Where(x => x.ActivationId == activationId && x.ContentId == ContentId && x.ProductId == ProductId && x.UserId == UserId).FirstOrDefaultAsync();
        return analytics;
    }

    /// <summary>
    /// Returns null when no detail row matches all four ids.
    /// </summary>
    public async Task<AnalyticsDetails21> GetAnalyticsDetailsById(int ContentId, int ProductId, int UserId, int ActivationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var analytics = await context.RioAnalyticsDetails21.Where(x => x.ContentId == ContentId && x.ProductId == ProductId && x.UserId == UserId && x.ActivationId == ActivationId).FirstOrDefaultAsync();
        return analytics;
    }

    /// <summary>
    /// True as soon as one detail row exists for the activation.
    /// </summary>
    public async Task<bool> HasAnalyticsDetails21(long activationId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var analytic = context.RioAnalyticsDetails21
            .Where(analytic => analytic.ActivationId == activationId)
            .Any();

        return analytic;
    }

    public async Task MoveAnalyticsLogstoWeekTable()
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        // Every log row not yet copied (same activation, content and start) is loaded and copied
        // regardless of age; the source table is left for the sync, which deletes what it sent.
        var LogsOlderThanAMonth = await context.RioAnalyticsLog21
            .Where(log => !context.RioAnalyticsLogforweek21.Any(week => week.ActivationId == log.ActivationId && week.ContentId == log.ContentId && week.StartedAt == log.StartedAt))
            .ToListAsync();

        // Copies the fields one by one but leaves out _Id, so the weekly rows do not reuse the log
        // keys.
        var ArchivedLogsOlderThanAMonth = LogsOlderThanAMonth
            .Select(log => new AnalyticsLogforweek21
            {
                ActivationId = log.ActivationId,
                ProductId = log.ProductId,
                ContentId = log.ContentId,
                ContentKey = log.ContentKey,
                StartedAt = log.StartedAt,
                EndedAt = log.EndedAt,
                WatchDurationInSeconds = log.WatchDurationInSeconds,
                Sync = log.Sync,
                SyncId = log.SyncId,
                SyncDate = log.SyncDate,
                TenantId = log.TenantId,
                UserId = log.UserId,
                DeviceId = log.DeviceId,
                DeviceName = log.DeviceName,
                DeviceIdeom = log.DeviceIdeom,
                DeviceType = log.DeviceType,
                PublicIpAddress = log.PublicIpAddress
            })
            .ToList();

        await context.RioAnalyticsLogforweek21.AddRangeAsync(ArchivedLogsOlderThanAMonth);

        // AddMonths clamps to the month's last day; for example, a run on 31 March cuts off at 28
        // or 29 February.
        DateTimeOffset oneMonthAgo = DateTimeOffset.UtcNow.AddMonths(-1);

        // This query only sees rows already stored, so the rows just added are not considered for
        // removal in this run.
        var logsOlderThanSevenDays = context.RioAnalyticsLogforweek21
            .Where(log => log.StartedAt < oneMonthAgo);

        context.RioAnalyticsLogforweek21.RemoveRange(logsOlderThanSevenDays);

        // The additions and the removals are committed together in this single save.
        await context.SaveChangesAsync();
    }
}
