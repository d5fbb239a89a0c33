/*
 * Checks that the Windows host's exception handler and MessageBoxService both show their text in
 * the dialog the layout renders. The test replaces the substitute handler from ComponentHost with
 * WindowsExceptionHandler and renders Routes so the layout is up. It raises a handled exception
 * and closes that dialog. It then shows a message whose returned task must stay pending until OK
 * is clicked.
 */
extern alias WebHost;

using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Resources;
using WindowsExceptionHandler = WebHost::ObroZa.Client.Windows.Services.WindowsExceptionHandler;

namespace ObroZa.Tests.Components;

public class MessageBoxTests : ComponentHost
{
    [Fact]
    public async Task A_handled_exception_shows_the_layouts_box_and_closing_it_completes_the_caller()
    {
        // Added after the base constructor's singleton, so resolving the interface returns this
        // later registration.
        Services.AddScoped<IExceptionHandler, WindowsExceptionHandler>();
        var root = Render<Routes>();
        // Waiting for the sign-in field makes sure the layout that hosts the dialog has rendered
        // before anything is shown.
        root.WaitForElement("input#user-name");

        Services.GetRequiredService<IExceptionHandler>().Handle(new InvalidOperationException("The server is not reachable"));
        // The exception's own message is not displayed. The dialog shows the generic error title
        // and runtime-error text instead.
        root.WaitForAssertion(() => Assert.Equal((AppStrings.Error, AppStrings.RuntimeError),
            (root.Find(".bit-dialog-title").TextContent, root.Find(".bit-dialog-message").TextContent)));
        root.Find(".bit-dialog-ok").Click();
        // The dialog must leave the markup entirely once OK is clicked.
        root.WaitForAssertion(() => Assert.Empty(root.FindAll(".bit-dialog")));

        var shown = Services.GetRequiredService<MessageBoxService>().Show("Saved", "Done");
        root.WaitForAssertion(() => Assert.Equal("Saved", root.Find(".bit-dialog-message").TextContent));
        Assert.False(shown.IsCompleted);
        root.Find(".bit-dialog-ok").Click();
        await shown.WaitAsync(TimeSpan.FromSeconds(5));
    }
}
