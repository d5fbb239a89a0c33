using Bunit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Services.Contracts;
using ObroZa.Tests.Core;

namespace ObroZa.Tests.Components;

/// <summary>
/// A bunit context with the Core's own registration, as a host joins it, and substitutes for the
/// services only the Windows host has.
/// </summary>
public abstract class ComponentHost : BunitContext
{
    protected InMemoryStorage Storage { get; } = new();
    protected IExceptionHandler ExceptionHandler { get; } = Substitute.For<IExceptionHandler>();
    protected string DataDirectory { get; } = Directory.CreateTempSubdirectory("obroza-ui").FullName;

    protected ComponentHost()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        AppRenderMode.IsBlazorHybrid = true;

        // bunit stands in for authorization by default; the Core's own registration supplies it here.
        Services.RemoveAll<IAuthorizationService>();
        Services.RemoveAll<IAuthorizationPolicyProvider>();
        Services.RemoveAll<AuthenticationStateProvider>();
        Services.AddClientCoreServices();
        Services.AddSingleton<IStorageService>(Storage);
        Services.AddSingleton<IConfiguration>(new ConfigurationBuilder().Build());
        Services.AddSingleton(ExceptionHandler);
        Services.AddSingleton<IBitDeviceCoordinator>(new TestDeviceCoordinator(DataDirectory));
        Services.AddSingleton<IWindowEventsService, TestWindowEvents>();
        Services.AddSingleton(Substitute.For<IContainerService>());
        Services.AddSingleton(Substitute.For<IFilePlayerService>());
        Services.AddSingleton(Substitute.For<IFilePickerService>());
        Services.AddSingleton(Substitute.For<IDownloadService>());
        Services.AddSingleton(Substitute.For<IScreenService>());
    }

    /// <summary>
    /// Stores a token for user 7 as sign-in would, so the app renders signed in.
    /// </summary>
    protected async Task SignInAsync()
    {
        var payload = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(
            $$"""{"{{System.Security.Claims.ClaimTypes.NameIdentifier}}":"7"}""")).TrimEnd('=');
        await Storage.SetItem("authToken", $"e30.{payload}.sig");
        await Storage.SetItem("UserId", "7");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(DataDirectory, recursive: true);
    }
}
