/*
 * Runs the Core's client services against small HTTP endpoints that each test maps on a CoreHost,
 * and checks what the services send and how they read the reply. Several endpoints copy a field of
 * the incoming request into their reply, so a single assertion shows both that the request went
 * out correctly and that the response was parsed. Other tests cover sign-in and sign-out through
 * the authentication manager and the storage, the retry rules for failed calls, a file download,
 * an error in a storage migration and publish/subscribe delivery.
 */
using HttpStatusCode = System.Net.HttpStatusCode;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Http;
using NSubstitute;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Exceptions;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Services;
using ObroZa.Shared.Services.Contracts;
using Serenity.Services;

namespace ObroZa.Tests.Core;

public class CoreServicesTests
{
    [Fact]
    public async Task Activated_products_come_back_with_the_stored_token_and_the_language_header()
    {
        string? authorization = null, language = null;
        // The endpoint records the request headers and puts the request's ColumnSelection into the
        // product title, so the assertions can check both the headers and the list request.
        await using var host = await CoreHost.StartAsync(app => app.MapPost(AppConstants.Activation_List_Url, (HttpRequest request, ListRequest list) =>
        {
            authorization = request.Headers.Authorization;
            language = request.Headers.AcceptLanguage;
            return new ListResponse<EvtaBexDto> { Entities = [new EvtaBexDto { Id = 5, ProductTitle = $"Course from {list.ColumnSelection}", ValidFrom = DateTimeOffset.Now, ValidTo = DateTimeOffset.Now.AddDays(30) }] };
        }));
        await host.Storage.SetItem("authToken", "token-1");
        // This setting is static and shared by every test in the process, so the finally block
        // turns it off again even when an assertion fails.
        AppRenderMode.MultilingualEnabled = true;
        host.Get<CultureInfoManager>().SetCurrentCulture("en-US");
        try
        {
            var products = await host.Get<IProductService>().GetActivatedProducts("token-1");

            // "Details" comes from the ColumnSelection the service sent in its list request.
            Assert.Equal("Course from Details", Assert.Single(products).ProductTitle);
            Assert.Equal("Bearer token-1", authorization);
            Assert.Equal("en-US", language);
        }
        finally
        {
            AppRenderMode.MultilingualEnabled = false;
        }
    }

    [Fact]
    public async Task A_typed_client_posts_its_request_and_reads_the_reply()
    {
        await using var host = await CoreHost.StartAsync(app => app.MapPost("api/rio/notification/queued-push-message/list",
            (ListRequest list) => new ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>
            {
                Entities = [new() { Title = "New lesson", Message = $"after {list.Skip}" }]
            }));

        // The endpoint copies Skip into the message, so the reply shows that 20 reached the
        // server.
        var reply = await host.Get<IQueuedPushMessagesController>().List(new ListRequest { Skip = 20 });

        var notification = Assert.Single(reply.Entities);
        Assert.Equal("New lesson", notification.Title);
        Assert.Equal("after 20", notification.Message);
    }

    [Fact]
    public async Task A_failed_call_is_tried_three_times_but_a_refused_one_once()
    {
        int failed = 0, refused = 0;
        await using var host = await CoreHost.StartAsync(app =>
        {
            // Each endpoint counts its own hits, which shows how many attempts the request
            // provider made.
            app.MapGet("/failing", () => { failed++; return Results.StatusCode(500); });
            app.MapGet("/refusing", () => { refused++; return Results.Unauthorized(); });
        });
        var requests = host.Get<IRequestProvider>();

        // A server error is tried three times before it surfaces as HttpRequestExceptionEx
        // carrying the status code. An Unauthorized reply is not retried and becomes
        // ServiceAuthenticationException after one hit.
        var error = await Assert.ThrowsAsync<HttpRequestExceptionEx>(() => requests.GetAsync<string>("/failing"));
        await Assert.ThrowsAsync<ServiceAuthenticationException>(() => requests.GetAsync<string>("/refusing"));

        Assert.Equal(HttpStatusCode.InternalServerError, error.HttpCode);
        Assert.Equal(3, failed);
        Assert.Equal(1, refused);
    }

    [Fact]
    public async Task Storing_a_token_signs_the_user_in_and_signing_out_forgets_it()
    {
        await using var host = await CoreHost.StartAsync(_ => { });
        var manager = host.Get<AuthenticationManager>();
        // The claims JSON is Base64-encoded with its padding trimmed and becomes the middle
        // segment of the token, the segment that carries the user id and role.
        var payload = Convert.ToBase64String(Encoding.UTF8.GetBytes($$"""{"{{ClaimTypes.NameIdentifier}}":"7","{{ClaimTypes.Role}}":"Student"}""")).TrimEnd('=');

        await manager.StoreTokenAndUserData($"e30.{payload}.sig", new UserDto { UserId = 7, DisplayName = "Ada" });
        var signedIn = (await host.Get<AuthenticationStateProvider>().GetAuthenticationStateAsync()).User;

        Assert.True(signedIn.Identity!.IsAuthenticated);
        Assert.Equal("7", signedIn.Identity.Name);
        Assert.True(signedIn.IsInRole("Student"));
        // Storing the token also writes the user id and display name to storage, and the test
        // reads them back.
        Assert.Equal("7", await host.Storage.GetItem("UserId"));
        Assert.Equal("Ada", await host.Storage.GetItem("displayName"));

        await manager.SignOut();

        Assert.False((await manager.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);
        // After sign-out the state is anonymous and the stored token is removed.
        Assert.Null(await host.Storage.GetItem("authToken"));
    }

    [Fact]
    public async Task A_download_handler_saves_the_content_file()
    {
        // Each byte value is i modulo 256, so a chunk written at the wrong offset or left out
        // would change the file and fail the comparison.
        var content = Enumerable.Range(0, 300_000).Select(i => (byte)i).ToArray();
        await using var host = await CoreHost.StartAsync(app => app.MapGet("/files/lesson.mp4", () => Results.Bytes(content, "video/mp4")));
        var target = Path.Combine(host.DataDirectory, "lesson.mp4");

        var handler = new ObroZa.Client.Core.Utils.DownloadHandler(3, 5);
        await handler.DownloadFile(new ObroZa.Client.Core.Utils.DownloadItem { Url = AppConstants.BaseUrl + "/files/lesson.mp4", FileName = target });

        Assert.Equal(content, await File.ReadAllBytesAsync(target));
    }

    [Fact]
    public async Task A_storage_failure_in_the_date_migration_reaches_its_caller()
    {
        var storage = Substitute.For<IStorageService>();
        // Reading this key throws, and the migration must let the IOException reach the caller
        // rather than catch it.
        storage.GetItem("__storage__").Returns<ValueTask<string?>>(_ => throw new IOException("storage is locked"));

        await Assert.ThrowsAsync<IOException>(() => new DateTimeMigrationService(storage, new DateTimeProvider()).MigrateDateDataAsync());
    }

    [Fact]
    public async Task Published_messages_reach_subscribers_until_they_unsubscribe()
    {
        await using var host = await CoreHost.StartAsync(_ => { });
        var pubSub = host.Get<IPubSubService>();
        var received = new List<object>();

        var unsubscribe = pubSub.Subscribe("lesson", payload => { received.Add(payload); return Task.CompletedTask; });
        // This handler throws but nothing is published on "other", so it must never run. Messages
        // go only to subscribers of the topic they were published on.
        pubSub.Subscribe("other", _ => throw new InvalidOperationException());
        pubSub.Publish("lesson", 1);
        // The delegate returned by Subscribe removes that subscription, so the second message is
        // not delivered and only 1 is received.
        unsubscribe();
        pubSub.Publish("lesson", 2);

        Assert.Equal([1], received);
    }
}
