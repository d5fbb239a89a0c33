/*
 * Drives the video player page over a client store that SeedAsync fills with one activated course
 * and one video content for user 7. Tests raise PlayerJS events directly on the page instance.
 * They then check the analytics rows in SQLite, the tracking service's saved position, the JS
 * calls recorded by bunit, or the substitute services. The delays are real, so these tests take
 * tens of seconds.
 */
using System.Text.Json;
using Bunit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Components.Pages.Players;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Tests.Components;

/// <summary>The video player page over a client store holding one activated course and its video.</summary>
public class PlayerPageTests : ComponentHost
{
    /// <summary>
    /// Content length defaults to 600 seconds. The timer test passes 15 so that its credit runs out
    /// quickly.
    /// </summary>
    private async Task SeedAsync(int durationInSeconds = 600)
    {
        await SignInAsync();
        await Services.PrepareClientStoresAsync();
        await using var db = await Services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync();
        // Watch-time credit: twice the content's length.
        db.EvtaBexs.Add(new EvtaBexDto
        {
            Id = 5, ProductId = 2, UserId = 7, TenantId = 101, ProductTitle = "Physics", SerialKeyOpens = 10, SerialKeyWatchTime = 2,
            SerialKeyEWatchTimeType = 1, ValidFrom = DateTimeOffset.Now, ValidTo = DateTimeOffset.Now.AddDays(30)
        });
        // Content 3 belongs to product 2, like the activation, and is the ContentId the tests
        // pass.
        db.RioContents.Add(new RioContentDto { Id = 3, ProductId = 2, LocalUserId = 7, Title = "Newton's laws", EContentType = 1, DurationInSeconds = durationInSeconds });
        await db.SaveChangesAsync();
    }

    /// <summary>
    /// Wraps a value as a JSON string element for PlayerjsEvents' data argument.
    /// </summary>
    private static JsonElement Data(string value) => JsonSerializer.SerializeToElement(value);

    [Fact]
    public async Task A_play_then_a_pause_stores_the_watch_time_of_the_content()
    {
        await SeedAsync();
        var page = Render<VideoPlayerPage>(parameters => parameters.Add(p => p.ProductId, 5).Add(p => p.ContentId, 3).Add(p => p.IsVod, false));
        // An invoked PLAYERJS.Init shows the page has loaded and started the player, so events can
        // be raised.
        page.WaitForAssertion(() => JSInterop.VerifyInvoke("PLAYERJS.Init"), TimeSpan.FromSeconds(10));

        page.Instance.PlayerjsEvents("play", "playerjs-video", Data("0"));
        // A real delay. The check below expects 30 seconds of watch time and one open stored,
        // while the pause position of 31 becomes the saved SeekTo.
        await Task.Delay(TimeSpan.FromSeconds(31));
        page.Instance.PlayerjsEvents("pause", "playerjs-video", Data("31"));

        var factory = Services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>();
        // Opens a fresh context on every poll, because the rows are written after the pause
        // handler returns.
        page.WaitForAssertion(() =>
        {
            using var db = factory.CreateDbContext();
            var details = Assert.Single(db.RioAnalyticsDetails21.ToList());
            Assert.Equal((3, 30L, 1L), (details.ContentId, details.WatchTimeInSecondsDetails, details.OpensDetails));
            Assert.Equal(30, Assert.Single(db.RioAnalyticsLogforweek21.ToList()).WatchDurationInSeconds);
        }, TimeSpan.FromSeconds(10));

        // A playing event carries the speed, which must not replace the saved position.
        await page.InvokeAsync(() => page.Instance.PlayerjsEvents("playing", "playerjs-video", Data("1")));
        // The 31 comes from the pause event's data. The playing event's value of 1 must leave it
        // unchanged.
        Assert.Equal(31, Services.GetRequiredService<IContentTrackingService>().CurrentContent!.SeekTo);
    }

    [Fact]
    public async Task Running_out_of_watch_time_ends_the_players_timer()
    {
        await SeedAsync(durationInSeconds: 15);
        var page = Render<VideoPlayerPage>(parameters => parameters.Add(p => p.ProductId, 5).Add(p => p.ContentId, 3).Add(p => p.IsVod, false));
        page.WaitForAssertion(() => JSInterop.VerifyInvoke("PLAYERJS.Init"), TimeSpan.FromSeconds(10));

        page.Instance.PlayerjsEvents("play", "playerjs-video", Data("0"));

        // The stop arrives from the tracking timer's thread and renders nothing, so it is polled for.
        for (var waited = 0; waited < 40 && JSInterop.Invocations.All(i => i.Identifier != "ClosePlayer.Init"); waited++)
            await Task.Delay(TimeSpan.FromSeconds(1));
        // Polls in up to 40 one-second steps. A 15-second content at twice its length gives 30
        // seconds of credit, so the stop should arrive inside that window.
        JSInterop.VerifyInvoke("ClosePlayer.Init");
        // Ending the timer also closes the host's file player, which is checked on the substitute.
        await Services.GetRequiredService<IFilePlayerService>().Received().CloseAsync();
    }

    [Fact]
    public async Task An_unknown_content_id_is_handed_to_the_exception_handler()
    {
        await SeedAsync();

        // Content 99 is not in the store. The failure must reach the substitute handler as an
        // InvalidOperationException.
        var page = Render<VideoPlayerPage>(parameters => parameters.Add(p => p.ProductId, 5).Add(p => p.ContentId, 99).Add(p => p.IsVod, false));

        page.WaitForAssertion(() => ExceptionHandler.Received().Handle(Arg.Any<InvalidOperationException>()), TimeSpan.FromSeconds(10));
    }
}
