using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Components.Pages;
using ObroZa.Client.Core.Components.Pages.Zoom;

namespace ObroZa.Tests.Components;

public class MeetingAndUpdatePageTests : ComponentHost
{
    [Fact]
    public void The_zoom_page_joins_the_default_meeting_when_no_request_is_given()
    {
        var page = Render<ZoomPage>();

        page.WaitForAssertion(() => JSInterop.VerifyInvoke("initZoomMeetingWithUrl"), TimeSpan.FromSeconds(10));
        var call = JSInterop.VerifyInvoke("initZoomMeetingWithUrl");
        Assert.Equal(["https://app.zoom.us/wc/join/MEETING_NUMBER?pwd=MEETING_PASSWORD", "Scheduled Meeting", "MEETING_SIGNATURE", "guest@mail.example"], call.Arguments);
    }

    [Fact]
    public void The_mandatory_update_page_shows_the_installed_and_the_required_version()
    {
        var page = Render<MandatoryAppUpdatePage>(parameters => parameters.Add(p => p.CloudVersion, "9.9.9"));

        page.WaitForAssertion(() => Assert.Equal(("1.0", "9.9.9"), (page.Find(".current-version").TextContent, page.Find(".cloud-version").TextContent)));
    }
}

public class EarlierDashboardTests : ApiComponentHost
{
    [Fact]
    public async Task The_earlier_dashboard_shows_the_users_phone_and_counts_and_hands_on_the_failed_customer_lookup()
    {
        Assert.True(await SignInAsync("student", "Passw0rd!"));
        await Services.PrepareClientStoresAsync();
        Services.GetRequiredService<NavigationManager>().NavigateTo("/component");

        var root = Render<Routes>();

        root.WaitForAssertion(() =>
        {
            Assert.Contains("+10000000007", root.Find(".profile-card").TextContent);
            Assert.Contains("0 courses", root.Find(".product-counts").TextContent);
        }, TimeSpan.FromSeconds(30));
        // "sessionid1", the key it reads the user and customer from, is written by nothing, so the
        // shop finds no customer and the lookup's null ends in the exception handler.
        ExceptionHandler.Received().Handle(Arg.Any<NullReferenceException>());
    }
}
