/*
 * Checks the Core's SQLite stores and the services built on them through CoreHost, with no server
 * routes mapped. One test prepares the stores twice and writes to several tables. One stores
 * consumed analytics and checks how content tracking's Validate answers against the product's open
 * and watch-time limits. One moves analytics logs to the week table twice and checks that nothing
 * is duplicated or removed.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;

namespace ObroZa.Tests.Core;

public class LocalStoreTests
{
    [Fact]
    public async Task Preparing_the_stores_creates_every_table_the_jobs_use()
    {
        await using var host = await CoreHost.StartAsync(_ => { });

        await host.Services.PrepareClientStoresAsync();
        // A second run must succeed and leave no pending migrations, so preparing the stores can
        // be repeated.
        await host.Services.PrepareClientStoresAsync();

        await using var client = await host.Get<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync();
        Assert.Empty(await client.Database.GetPendingMigrationsAsync());
        client.RioAnalyticsLogfordaterange21.Add(new() { ContentId = 3, WatchTime = 12 });
        client.KeyValuePairs.Add(new());
        // These tables come from the migrations, so a missing table fails here at save.
        await client.SaveChangesAsync();
        Assert.Equal(12, (await client.RioAnalyticsLogfordaterange21.SingleAsync()).WatchTime);
        // The client database file sits in a per-user subdirectory of the host's data directory.
        Assert.True(File.Exists(Path.Combine(host.DataDirectory, "JaneDoe", "ClientAppDb_v1.sqlite3")));

        await using var exams = await host.Get<IDbContextFactory<ExamAppDbContext>>().CreateDbContextAsync();
        Assert.Empty(await exams.MCQExam.ToListAsync());
        Assert.Empty(await exams.ExamAttempts.ToListAsync());
    }

    [Fact]
    public async Task Tracking_lets_a_content_play_until_its_opens_or_watch_time_run_out()
    {
        await using var host = await CoreHost.StartAsync(_ => { });
        await host.Services.PrepareClientStoresAsync();
        // Stores user 7, the user that the analytics rows stored below carry.
        await host.Storage.SetItem("UserId", "7");

        // With no analytics stored, nothing is consumed and the content may play.
        Assert.Equal((true, null), await ValidateAsync(host));

        await StoreAnalyticsAsync(host, consumedOpens: 2, consumedWatchTime: 0);
        // Two opens used against SerialKeyOpens of 2 reach the limit, which Validate reports with
        // the expired-product message.
        Assert.Equal((false, AppStrings.TitleCopyRightScanExpiredProduct), await ValidateAsync(host));

        await StoreAnalyticsAsync(host, consumedOpens: 1, consumedWatchTime: 600);
        // One open is left, but 600 seconds watched against a credit of 600 (factor 1 times the
        // 600-second content) reports the watch time as used up.
        Assert.Equal((false, AppStrings.TitleCopyRightScanConsumeTimeOver), await ValidateAsync(host));
    }

    [Fact]
    public async Task Moving_the_logs_to_the_week_table_twice_copies_each_log_once_and_keeps_it_for_the_sync()
    {
        await using var host = await CoreHost.StartAsync(_ => { });
        await host.Services.PrepareClientStoresAsync();
        await using (var db = await host.Get<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync())
        {
            db.RioAnalyticsLog21.Add(new AnalyticsLog21 { ActivationId = 1, ProductId = 2, ContentId = 3, UserId = 7, StartedAt = DateTimeOffset.UtcNow, WatchDurationInSeconds = 30, DeviceName = "test", DeviceIdeom = "Laptop", DeviceType = "Windows", PublicIpAddress = "" });
            await db.SaveChangesAsync();
        }

        await host.Get<IDataService>().MoveAnalyticsLogstoWeekTable();
        // The second move must not copy the same log again.
        await host.Get<IDataService>().MoveAnalyticsLogstoWeekTable();

        await using var client = await host.Get<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync();
        Assert.Equal(30, (await client.RioAnalyticsLogforweek21.SingleAsync()).WatchDurationInSeconds);
        // The source log stays after the move, so it can still be synced.
        Assert.Single(await client.RioAnalyticsLog21.ToListAsync());
    }

    /// <summary>
    /// Sets the same product and content on a tracking service from a new scope each time, so every
    /// check starts from the same limits.
    /// </summary>
    private static async Task<(bool, string?)> ValidateAsync(CoreHost host)
    {
        using var scope = host.Services.CreateScope();
        var tracking = scope.ServiceProvider.GetRequiredService<IContentTrackingService>();
        // The limits are 2 opens and a watch-time factor of 1 with type 1, for activation 1 and
        // product 2, which match the rows StoreAnalyticsAsync writes.
        tracking.CurrentProduct = new EvtaBexDto { Id = 1, ProductId = 2, TenantId = 1, SerialKeyOpens = 2, SerialKeyWatchTime = 1, SerialKeyEWatchTimeType = 1 };
        tracking.CurrentContent = new RioContentDto { Id = 3, ProductId = 2, DurationInSeconds = 600 };

        var allowed = await tracking.Validate();

        // Returns the single error key, or null when there is none. More than one key would throw.
        return (allowed, tracking.ErrorMessages.Keys.SingleOrDefault());
    }

    private static async Task StoreAnalyticsAsync(CoreHost host, long consumedOpens, long consumedWatchTime)
    {
        await using var db = await host.Get<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync();
        // Clears the earlier rows so each check sees exactly one analytics row.
        db.RioAnalytics21.RemoveRange(db.RioAnalytics21);
        db.RioAnalytics21.Add(new Analytics21 { ActivationId = 1, ProductId = 2, ContentId = 3, UserId = 7, ConsumedOpens = consumedOpens, ConsumedWatchTime = consumedWatchTime });
        await db.SaveChangesAsync();
    }
}
