/*
 * Renders Core pages inside the component hosts and checks what they hand to JavaScript or show
 * once the asynchronous work settles. The Zoom and update-page tests use ComponentHost's JS
 * interop in loose mode and read back the recorded calls. The dashboard tests use
 * ApiComponentHost: they sign in, load the user's data, prepare the client stores and then seed
 * the client database through its context factory. Only after seeding do they navigate and render
 * Routes, so the pages read the seeded rows on first load.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Components.Pages;
using ObroZa.Client.Core.Components.Pages.Zoom;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;

namespace ObroZa.Tests.Components;

public class MeetingAndUpdatePageTests : ComponentHost
{
    [Fact]
    public void The_zoom_page_joins_the_default_meeting_when_no_request_is_given()
    {
        var page = Render<ZoomPage>();

        // The page makes the JavaScript call after rendering, so the test waits up to ten seconds
        // for it to be recorded before reading it back.
        page.WaitForAssertion(() => JSInterop.VerifyInvoke("initZoomMeetingWithUrl"), TimeSpan.FromSeconds(10));
        var call = JSInterop.VerifyInvoke("initZoomMeetingWithUrl");
        // With no ZoomMeetingRequest parameter, the page passes the default join URL, name,
        // signature and email as given here, in this order.
        Assert.Equal(["https://app.zoom.us/wc/join/MEETING_NUMBER?pwd=MEETING_PASSWORD", "Scheduled Meeting", "MEETING_SIGNATURE", "guest@mail.example"], call.Arguments);
    }

    [Fact]
    public void The_zoom_page_joins_the_requested_meeting_by_its_number_and_password()
    {
        // Each field of the request must reach the call: the number and password go into the join
        // URL, and the name and email are passed as separate arguments.
        var page = Render<ZoomPage>(parameters => parameters.Add(p => p.ZoomMeetingRequest, new ZoomMeetingRequest { MeetingName = "Sara", MeetingNumber = "123", MeetingPassword = "pw", MeetingEmail = "sara@example.com" }));

        page.WaitForAssertion(() => JSInterop.VerifyInvoke("initZoomMeetingWithUrl"), TimeSpan.FromSeconds(10));
        Assert.Equal(["https://app.zoom.us/wc/join/123?pwd=pw", "Sara", "MEETING_SIGNATURE", "sara@example.com"], JSInterop.VerifyInvoke("initZoomMeetingWithUrl").Arguments);
    }

    [Fact]
    public void The_mandatory_update_page_shows_the_installed_and_the_required_version()
    {
        var page = Render<MandatoryAppUpdatePage>(parameters => parameters.Add(p => p.CloudVersion, "9.9.9"));

        // Both versions are checked in one assertion so that a wait ends only when both texts
        // match; the installed version is expected to read "1.0" under this host.
        page.WaitForAssertion(() => Assert.Equal(("1.0", "9.9.9"), (page.Find(".current-version").TextContent, page.Find(".cloud-version").TextContent)));
    }
}

public class EarlierDashboardTests : ApiComponentHost
{
    [Fact]
    public async Task The_earlier_dashboard_counts_the_signed_in_users_products_and_shows_the_shops_customer()
    {
        Assert.True(await SignInAsync("student", "Passw0rd!"));
        await Services.GetRequiredService<AuthenticationManager>().GetUserData();
        await Services.PrepareClientStoresAsync();
        await using (var db = await Services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync())
        {
            // The product is seeded for the signed-in user and again for user 8, so a count that
            // ignored the user would read 2 instead of 1.
            db.EvtaBexs.Add(new EvtaBexDto { Id = 5, ProductId = 11, UserId = 7, ProductTitle = "Audit Basics", ValidFrom = DateTimeOffset.Now, ValidTo = DateTimeOffset.Now.AddDays(30) });
            db.EvtaBexs.Add(new EvtaBexDto { Id = 6, ProductId = 11, UserId = 8, ProductTitle = "Audit Basics", ValidFrom = DateTimeOffset.Now, ValidTo = DateTimeOffset.Now.AddDays(30) });
            await db.SaveChangesAsync();
        }
        // Navigation is set before Routes renders, so the first render already shows the dashboard
        // at this address.
        Services.GetRequiredService<NavigationManager>().NavigateTo("/component");

        var root = Render<Routes>();

        root.WaitForAssertion(() =>
        {
            Assert.Contains("1 courses", root.Find(".product-counts").TextContent);
            // The profile card's children are compared in order: display name, user name, email
            // and phone of the signed-in account.
            Assert.Equal(["Sara Student", "student", "student@example.com", "+10000000007"], root.FindAll(".profile-card > *").Select(e => e.TextContent));
        }, TimeSpan.FromSeconds(30));
        // A page that failed while loading could still render, so the test also checks that
        // nothing reached the exception handler.
        Assert.Empty(ExceptionHandler.ReceivedCalls());
    }
}

public class DashboardChartTests : ApiComponentHost
{
    [Fact]
    public async Task The_dashboards_week_chart_keeps_todays_watch_time_beside_a_usage_from_a_week_ago()
    {
        Assert.True(await SignInAsync("student", "Passw0rd!"));
        await Services.GetRequiredService<AuthenticationManager>().GetUserData();
        await Services.PrepareClientStoresAsync();
        await using (var db = await Services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync())
        {
            db.EvtaBexs.Add(new EvtaBexDto { Id = 5, ProductId = 11, UserId = 7, ProductTitle = "Audit Basics", ValidFrom = DateTimeOffset.Now, ValidTo = DateTimeOffset.Now.AddDays(30) });
            db.RioAnalyticsLogfordaterange21.Add(new() { UserId = 7, ProductId = 11, UsageDate = DateTimeOffset.UtcNow, WatchTime = 600 });
            // Seven days back plus five minutes puts this usage just inside the past week, next to
            // today's row for the same product.
            db.RioAnalyticsLogfordaterange21.Add(new() { UserId = 7, ProductId = 11, UsageDate = DateTimeOffset.UtcNow.AddDays(-7).AddMinutes(5), WatchTime = 60 });
            await db.SaveChangesAsync();
        }
        Services.GetRequiredService<NavigationManager>().NavigateTo("/home");

        var root = Render<Routes>();

        root.WaitForAssertion(() =>
        {
            var chart = root.Find(".bit-chart--bar");
            Assert.Equal("Audit Basics", chart.QuerySelectorAll("tr")[0].QuerySelectorAll("th")[1].TextContent);
            // Row 0 holds the header with the product title in its second cell; row 7 is the
            // eighth row, and today's 600 of watch time is expected to show there as 10.
            Assert.Equal("10", chart.QuerySelectorAll("tr")[7].QuerySelector("td")!.TextContent);
        }, TimeSpan.FromSeconds(30));
    }
}
