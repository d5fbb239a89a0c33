extern alias ApiServer;
extern alias WebHost;

using System.Security.Claims;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Tests.Host;

/// <summary>
/// The web host as it starts (its Program, the Core's registration and its stand-ins) against the
/// API stand-in listening on loopback.
/// </summary>
public sealed class HostTests : IAsyncLifetime
{
    /// <summary>
    /// Port 0 lets the operating system choose a free port, so the real address must be read back
    /// from the running server.
    /// </summary>
    private readonly WebApplicationFactory<ApiServer::Program> api = new WebApplicationFactory<ApiServer::Program>()
        .WithWebHostBuilder(builder => builder.UseSetting("urls", "http://127.0.0.1:0"));
    private readonly string dataDirectory = Directory.CreateTempSubdirectory("obroza-host").FullName;
    private WebApplicationFactory<WebHost::Program> web = default!;

    public Task InitializeAsync()
    {
        // Kestrel puts the API on a real socket instead of the in-memory test server, so a
        // separate host process can reach it by URL.
        api.UseKestrel();
        api.StartServer();
        var apiAddress = api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        web = new WebApplicationFactory<WebHost::Program>().WithWebHostBuilder(builder => builder
            .UseSetting("ObroZa:ApiBaseUrl", apiAddress)
            .UseSetting("ObroZa:ShopBackendUrl", apiAddress)
            .UseSetting("ObroZa:DataDirectory", dataDirectory));
        web.StartServer();
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        await web.DisposeAsync();
        await api.DisposeAsync();
        // Clearing the pools closes the SQLite connections still held open, so the database files
        // under the data directory no longer belong to a connection when the folder is deleted.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(dataDirectory, recursive: true);
    }

    [Fact]
    public async Task The_seeded_user_signs_in_through_the_authentication_manager_and_a_wrong_password_does_not()
    {
        using var scope = web.Services.CreateScope();
        var manager = scope.ServiceProvider.GetRequiredService<AuthenticationManager>();

        // A wrong password must leave the authentication state unauthenticated rather than throw.
        await manager.SignInObroZa2021(new SignInRequestDto { UserName = "student", Password = "wrong" });
        Assert.False((await manager.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);

        await manager.SignInObroZa2021(new SignInRequestDto { UserName = "student", Password = "Passw0rd!" });
        // The stored display name checked below is read only after this call.
        await manager.GetUserData();

        var user = (await manager.GetAuthenticationStateAsync()).User;
        Assert.True(user.Identity!.IsAuthenticated);
        Assert.Equal("7", user.FindFirst(ClaimTypes.NameIdentifier)?.Value);
        Assert.Equal("Sara Student", await scope.ServiceProvider.GetRequiredService<IStorageService>().GetItem("displayName"));
    }

    [Fact]
    public async Task A_product_activated_with_a_coupon_reaches_the_product_service()
    {
        using var scope = web.Services.CreateScope();
        await scope.ServiceProvider.GetRequiredService<AuthenticationManager>()
            .SignInObroZa2021(new SignInRequestDto { UserName = "student", Password = "Passw0rd!" });
        // The token comes from the sign-in above and is passed explicitly to both services.
        var token = (await scope.ServiceProvider.GetRequiredService<IAuthTokenProvider>().GetAccessTokenAsync())!;

        var activationId = await scope.ServiceProvider.GetRequiredService<IProductActivationService>()
            .ActivateCouponCode(new ActivateCouponCodeDto { CouponCode = "WELCOME2025" }, token);
        var products = await scope.ServiceProvider.GetRequiredService<IProductService>().GetActivatedProducts(token);

        // Exactly one product is expected, and its Id equals the id returned by the coupon
        // activation.
        var product = Assert.Single(products);
        Assert.Equal(activationId, product.Id);
        Assert.Equal(12, product.ProductId);
        Assert.Equal("Tax Essentials", product.ProductTitle);
    }
}
