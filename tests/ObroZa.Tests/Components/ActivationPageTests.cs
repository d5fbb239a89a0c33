/*
 * Drives the serial-key and coupon activation pages against the API server that ApiComponentHost
 * starts in process, after InitializeAsync has signed in as the seeded student. Each test renders
 * a page, then fills and submits its form inside one dispatcher call. It then polls the markup
 * with WaitForAssertion until the expected AppStrings text appears, because a server reply lands
 * after the submit call has returned.
 */
using Bunit;
using ObroZa.Client.Core.Components.Pages;
using ObroZa.Shared.Resources;

namespace ObroZa.Tests.Components;

/// <summary>
/// The activation pages through the Core's registration, signed in as the seeded student against the
/// API stand-in on loopback.
/// </summary>
public sealed class ActivationPageTests : ApiComponentHost
{
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The base call has to run first, because it starts the server and sets the base URLs.
        // Failing here on refused credentials stops a sign-in problem from showing up later as an
        // activation failure.
        Assert.True(await SignInAsync("student", "Passw0rd!"));
    }

    /// <summary>Fills and sends the form on the renderer's dispatcher, so no re-render comes between.</summary>
    private static Task Activate(IRenderedComponent<SerialKeyActivationPage> page, string key) => page.InvokeAsync(() =>
    {
        page.Find("input").Change(key);
        page.Find("button.auth-button").Click();
    });

    [Fact]
    public async Task A_seeded_serial_key_activates_and_shows_the_success_popup()
    {
        var page = Render<SerialKeyActivationPage>();

        await Activate(page, "51234567890");

        // The success text shows in a dialog, not in the inline message area. The ten-second wait
        // covers the round trip to the server.
        page.WaitForAssertion(() => Assert.Contains(AppStrings.ActivationSerialKeySuccess, page.Find(".bit-dialog-message").TextContent), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task A_seeded_coupon_code_activates()
    {
        var page = Render<CouponCodeActivation>();

        await page.InvokeAsync(() =>
        {
            page.Find("#coupon-code").Change("WELCOME2025");
            page.Find("form").Submit();
        });

        page.WaitForAssertion(() => Assert.Contains(AppStrings.CouponCodeActivationSucceeded, page.Find(".message-success").TextContent), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task The_pages_refuse_an_empty_key_a_short_key_and_an_expired_coupon()
    {
        var page = Render<SerialKeyActivationPage>();

        await Activate(page, "");
        // This is asserted without waiting, so the page must render this error within the same
        // dispatcher call that submitted the form.
        Assert.Contains(AppStrings.InvalidSerialKey, page.Find(".message-error").TextContent);
        // Dismisses the dialog opened by the first refusal before the second key is tried.
        page.Find(".bit-dialog-ok").Click();

        await Activate(page, "1234");
        Assert.Contains(AppStrings.PleaseEnter11DigitSerialKey, page.Find(".message-error").TextContent);

        var coupon = Render<CouponCodeActivation>();
        await coupon.InvokeAsync(() =>
        {
            coupon.Find("#coupon-code").Change("SPRING2020");
            coupon.Find("form").Submit();
        });
        // Only the server can judge the coupon as expired, so this check allows up to thirty
        // seconds for the reply.
        coupon.WaitForAssertion(() => Assert.Contains(AppStrings.CouponCodeExpire, coupon.Find(".message-warning").TextContent), TimeSpan.FromSeconds(30));
    }
}
