/*
 * Exercises sign-up and password reset through their pages against the in-process API server. The
 * sign-up test collects each SHOW_SNACK message the page publishes, submits the same form twice
 * and checks both outcomes. The reset test asks the server directly for a code and reads it from
 * the captured server log. It then tries a wrong code before the right one and checks each outcome
 * by signing in.
 */
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Components.Pages.Identity;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Tests.Components;

/// <summary>Sign-up and password reset through their pages against the API stand-in.</summary>
public sealed class IdentityPageTests : ApiComponentHost
{
    [Fact]
    public async Task Sign_up_creates_the_user_and_a_taken_user_name_is_refused()
    {
        var snacks = new List<string>();
        // Snack payloads arrive as a tuple of title, body and type. The type is dropped, so each
        // entry reads "title: body".
        Services.GetRequiredService<IPubSubService>().Subscribe(PubSubMessages.SHOW_SNACK, payload =>
        {
            var (title, body, _) = ((string, string, Bit.BlazorUI.BitSnackBarType))payload;
            snacks.Add($"{title}: {body}");
            return Task.CompletedTask;
        });
        var page = Render<SignUpPage>();

        // Each form is found and filled on the renderer's dispatcher, so no re-render comes between.
        Task SignUp() => page.InvokeAsync(() =>
        {
            page.Find("#display-name").Change("Ada Lovelace");
            page.Find("#email").Change("ada@example.com");
            page.Find("#mobile-number").Change("7700900123");
            page.Find("form").Submit();
        });

        await SignUp();
        // Assert.Single also shows that the first sign-up published no other snack.
        page.WaitForAssertion(() => Assert.Equal("Success: Now you need verfication.", Assert.Single(snacks)), TimeSpan.FromSeconds(10));

        await SignUp();
        // The repeat reuses the same email, so only the newest snack is compared. Thirty seconds
        // allows for the server's refusal.
        page.WaitForAssertion(() => Assert.Equal("Error: This email is already registered.", snacks.Last()), TimeSpan.FromSeconds(30));
    }

    [Fact]
    public async Task Reset_password_with_the_emailed_code_sets_the_new_password_and_a_wrong_code_is_refused()
    {
        // Posts straight to the server, not through a page, only so that it issues and logs a
        // reset code.
        using (var http = new HttpClient())
            (await http.PostAsJsonAsync(AppConstants.BaseUrl + "/Account/ForgotPassword", new { Email = "student@example.com" })).EnsureSuccessStatusCode();
        // Takes the newest log line with the reset prefix and keeps its trailing six digits. If no
        // line matches, Last throws.
        var code = Regex.Match(ApiLog.Last(line => line.StartsWith("Password reset code")), @"\d{6}$").Value;
        // Navigates before rendering, so the page finds the email in the query string when it
        // initializes.
        Services.GetRequiredService<NavigationManager>().NavigateTo("/reset-password?email=student@example.com");
        var page = Render<ResetPassword>();

        Task Reset(string resetCode) => page.InvokeAsync(() =>
        {
            // Inputs are filled by position: email, new password, its confirmation, then the code.
            // Reordering the form's fields would break this.
            string[] values = ["student@example.com", "N3w-secret", "N3w-secret", resetCode];
            for (var i = 0; i < values.Length; i++)
                page.FindAll("input")[i].Change(values[i]);
            page.FindAll("button").First(b => b.TextContent.Contains(ObroZa.Shared.Resources.AppStrings.Send)).Click();
        });

        // Picks a code that surely differs from the real one. For a real code of 123456 the
        // attempt uses 654321, and for any other code it uses 123456.
        await Reset(code == "123456" ? "654321" : "123456");
        page.WaitForAssertion(() => Assert.Contains("Password Reset Failed", page.Markup), TimeSpan.FromSeconds(30));
        // The failed reset must leave the old password working.
        Assert.True(await SignInAsync("student", "Passw0rd!"));

        await Reset(code);
        // A successful reset navigates to the sign-in route.
        page.WaitForAssertion(() => Assert.EndsWith("/sign-in", Services.GetRequiredService<NavigationManager>().Uri), TimeSpan.FromSeconds(10));
        // From here on only the new password signs in.
        Assert.False(await SignInAsync("student", "Passw0rd!"));
        Assert.True(await SignInAsync("student", "N3w-secret"));
    }
}
