/*
 * Renders Core pages and components inside ComponentHost, which starts no API server. The course
 * test signs in as user 7, prepares the client SQLite stores, and seeds one activation, one module
 * and one content. It then navigates to the course route and renders the whole router. The other
 * tests render a single component with parameters and read its markup, and
 * ExceptionHandlerReceivedNothing checks that the substitute handler saw no call.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Components.Pages.Exams;
using ObroZa.Client.Core.Components.Pages.Home;
using ObroZa.Client.Core.Components.Pages.Identity;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;

namespace ObroZa.Tests.Components;

public class PageFamilyTests : ComponentHost
{
    [Fact]
    public async Task The_course_page_hands_the_stored_contents_of_the_course_to_its_filter()
    {
        // The seeded rows carry user id 7, the same id SignInAsync stores, and the stores must be
        // prepared before the context writes to them.
        await SignInAsync();
        await Services.PrepareClientStoresAsync();
        await using (var db = await Services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync())
        {
            // Activation 5 is the id in the route navigated to below. Its ProductId 2 ties it to
            // the module and the content.
            db.EvtaBexs.Add(new EvtaBexDto { Id = 5, ProductId = 2, UserId = 7, ProductTitle = "Physics", ValidFrom = DateTimeOffset.Now, ValidTo = DateTimeOffset.Now.AddDays(30) });
            db.RioModules.Add(new RioModuleDto { Id = 1, ProductId = 2, ParentId = 0, Title = "Mechanics" });
            // The stored content has EContentType 1, and the assertion below expects the filter to
            // add a Video category beside All.
            db.RioContents.Add(new RioContentDto { Id = 3, ProductId = 2, ModuleId = 0, LocalUserId = 7, Title = "Newton's laws", EContentType = 1 });
            await db.SaveChangesAsync();
        }
        // The URI is set before Routes renders, so the router opens the course page directly.
        Services.GetRequiredService<NavigationManager>().NavigateTo("/course/5");

        var root = Render<Routes>();

        // Each content's row takes its style label from hidden strings, so only the filter's
        // categories, made from the stored contents, render here.
        root.WaitForAssertion(() => Assert.Equal(["All", "Video"], root.FindAll(".bit-filter-category").Select(b => b.TextContent)), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public void The_exam_header_shows_the_question_position_and_the_exam()
    {
        var header = Render<ExamHeader>(parameters => parameters
            .Add(p => p.ExamDisplayName, "Algebra quiz")
            .Add(p => p.CurrentQuestionIndex, 3)
            .Add(p => p.TotalQuestions, 10));

        // Renders the position as current / total, so index 3 of 10 reads "3 / 10".
        Assert.Contains("3 / 10", header.Markup);
        Assert.Contains("Algebra quiz", header.Markup);
    }

    [Fact]
    public void The_product_card_reads_the_state_my_courses_writes_for_it()
    {
        // The ProductData keys and value types are the ones the card reads. The test passes only
        // if rendering hands nothing to the exception handler.
        var product = new EvtaBexDto
        {
            Id = 5, ProductTitle = "Physics", ValidTo = DateTimeOffset.Now.AddDays(30),
            ProductData = new Dictionary<string, object>
            {
                ["ConsumeTime"] = 40d,
                ["IsProgressPercentageVisible"] = Bit.BlazorUI.BitVisibility.Visible,
                ["IsKeyStudentVisible"] = Bit.BlazorUI.BitVisibility.Hidden,
                ["SerialKeyAllowedDevices"] = new List<ObroZa.Shared.Enums.Extensions.EnumValueDataAttribute>(),
                ["DevicesToAllow"] = "Windows"
            }
        };

        var card = Render<ProductCard>(parameters => parameters.Add(p => p.Product, product));

        Assert.Contains("Physics", card.Markup);
        ExceptionHandlerReceivedNothing();
    }

    [Fact]
    public void Reset_password_checks_the_form_before_it_calls_the_server()
    {
        // The page takes the email from the query string.
        Services.GetRequiredService<NavigationManager>().NavigateTo("/reset-password?email=ada@example.com");
        var page = Render<ResetPassword>();
        var fields = page.FindAll("input");
        fields[0].Change("ada@example.com");
        fields[1].Change("secret-1");
        fields[2].Change("secret-2");
        fields[3].Change("123456");

        page.FindAll("button").First(b => b.TextContent.Contains(AppStrings.Send)).Click();
        // With no server in this class, the mismatch message can only come from the page's own
        // check, shown straight after the click.
        Assert.Contains(AppStrings.PasswordsDoNotMatchMessage, page.Markup);

        page.FindAll("input")[2].Change("secret-1");
        // The passwords now match, so the non-numeric code is the only check left to fail.
        page.FindAll("input")[3].Change("12a");
        page.FindAll("button").First(b => b.TextContent.Contains(AppStrings.Send)).Click();
        Assert.Contains(AppStrings.ResetCodeMustBeNumericMessage, page.Markup);
    }

    /// <summary>
    /// Fails on any call recorded on the substitute, whatever its method or arguments.
    /// </summary>
    private void ExceptionHandlerReceivedNothing()
        => Assert.Empty(NSubstitute.SubstituteExtensions.ReceivedCalls(ExceptionHandler));
}
