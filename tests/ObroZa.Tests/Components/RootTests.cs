/*
 * Renders the whole router with no stored token and checks that the sign-in form appears inside
 * the layout with the app header. The second test submits a user name with no password and no
 * server. It then waits for the refusal text in the form's error area.
 */
using Bunit;
using ObroZa.Client.Core;

namespace ObroZa.Tests.Components;

public class RootTests : ComponentHost
{
    [Fact]
    public void A_signed_out_user_gets_the_sign_in_page_inside_the_layout()
    {
        var root = Render<Routes>();

        root.WaitForAssertion(() =>
        {
            Assert.NotNull(root.Find("header.app-header"));
            Assert.NotNull(root.Find("input#user-name"));
            Assert.NotNull(root.Find("input#password[type=password]"));
        });
    }

    [Fact]
    public void A_refused_sign_in_shows_the_managers_message()
    {
        var root = Render<Routes>();
        root.WaitForElement("input#user-name").Change("student");

        root.Find("form").Submit();

        root.WaitForAssertion(() => Assert.Contains("Your Security Passphrase Or Password Is Incorrect", root.Find(".auth-error").TextContent));
    }
}
