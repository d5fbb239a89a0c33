/*
 * Builds the Core's service provider outside Blazor for store and service tests. Beside it runs a
 * minimal ASP.NET Core server on a free loopback port, whose routes each test maps through
 * StartAsync. The server must be running before the constructor, because the constructor copies
 * its bound address into the static AppConstants.BaseUrl. For the same reason, the assembly turns
 * off test parallelization. DisposeAsync releases the provider, the server and the pooled SQLite
 * connections, then deletes the data directory.
 */
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObroZa.Tests.Core;

/// <summary>
/// The Core as a host joins it (AddClientCoreServices), with in-memory doubles for what only the
/// host has, talking to a local HTTP endpoint whose routes each test maps.
/// </summary>
public sealed class CoreHost : IAsyncDisposable
{
    private readonly WebApplication server;

    public ServiceProvider Services { get; }
    public InMemoryStorage Storage { get; } = new();
    /// <summary>
    /// Each host gets its own temporary directory, which the device coordinator reports as both app
    /// data and cache location.
    /// </summary>
    public string DataDirectory { get; } = Directory.CreateTempSubdirectory("obroza-tests").FullName;

    private CoreHost(WebApplication server)
    {
        this.server = server;
        // Takes the first bound address. With port 0 it carries the port the OS actually chose.
        AppConstants.BaseUrl = server.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        AppRenderMode.IsBlazorHybrid = true;

        var services = new ServiceCollection();
        services.AddLogging();
        services.AddClientCoreServices();
        services.AddSingleton<IStorageService>(Storage);
        services.AddSingleton<IBitDeviceCoordinator>(new TestDeviceCoordinator(DataDirectory));
        services.AddSingleton<IWindowEventsService, TestWindowEvents>();
        // Every JS call throws with the identifier as its message, so any Core path that reaches
        // JavaScript shows up as an exception.
        services.AddSingleton<IJSRuntime, NoJSRuntime>();
        Services = services.BuildServiceProvider();
    }

    public static async Task<CoreHost> StartAsync(Action<WebApplication> mapRoutes)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        var server = builder.Build();
        // mapRoutes gets the built application before it starts. An empty action gives a server
        // with no routes, as LocalStoreTests uses.
        mapRoutes(server);
        await server.StartAsync();
        return new CoreHost(server);
    }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    public async ValueTask DisposeAsync()
    {
        // The provider is disposed first so its contexts close. Clearing the SQLite pools then
        // releases the database files, so the directory can be deleted.
        await Services.DisposeAsync();
        await server.DisposeAsync();
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(DataDirectory, recursive: true);
    }
}

/// <summary>
/// Keeps values in a concurrent dictionary. rememberMe is ignored, and every key reports as
/// persistent.
/// </summary>
public sealed class InMemoryStorage : IStorageService
{
    private readonly ConcurrentDictionary<string, string> values = new();

    public ValueTask SetItem(string key, string value, bool rememberMe = true)
    {
        // Overwrites any earlier value for the key.
        values[key] = value;
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// A missing key yields null instead of throwing.
    /// </summary>
    public ValueTask<string?> GetItem(string key) => ValueTask.FromResult(values.TryGetValue(key, out var value) ? value : null);

    public ValueTask<bool> IsPersistent(string key) => ValueTask.FromResult(true);

    public ValueTask RemoveItem(string key)
    {
        // Removing a key that is not there does nothing.
        values.TryRemove(key, out _);
        return ValueTask.CompletedTask;
    }
}

/// <summary>
/// Reports one fixed Windows laptop with one screen, internet access and version 1.0. Both
/// directories point to the host's temporary data directory.
/// </summary>
public sealed class TestDeviceCoordinator(string dataDirectory) : IBitDeviceCoordinator
{
    /// <summary>
    /// The device id and the fingerprint return the same fixed string.
    /// </summary>
    public Task<string> GetDeviceId() => Task.FromResult("test-device");
    public Task<string> GetFingerprint() => Task.FromResult("test-device");
    public Task<string> GetDeviceType() => Task.FromResult("Windows");
    public Task<int> GetActiveScreens() => Task.FromResult(1);
    public Task<string> GetSystemInformation() => Task.FromResult("test");
    public Task SetSecure(string secureKey = "") => Task.CompletedTask;
    public Task<bool> IsRunningOnVirtualEnvironment() => Task.FromResult(false);
    public Task<bool> IsRunningOnLaptop() => Task.FromResult(true);
    public Task<DevicePlatformDto> GetDevicePlatform() => Task.FromResult(new DevicePlatformDto { Name = "Windows" });
    public Task<AllowedDevicesDto> GetCurrentDevice() => Task.FromResult(new AllowedDevicesDto());
    public Task<int> GetChannel() => Task.FromResult(0);
    public string GetAppDataDirectory() => dataDirectory;
    public string GetCacheDirectory() => dataDirectory;
    public bool HasInternetAccess() => true;
    public Task<Version> GetAppVersionAsync() => Task.FromResult(new Version(1, 0));
    public Version GetAppVersion() => new(1, 0);
}

public sealed class TestWindowEvents : IWindowEventsService
{
    public event EventHandler? WindowClosed;

    /// <summary>
    /// Raises WindowClosed synchronously. With no subscriber nothing happens.
    /// </summary>
    public void Windowclosing() => WindowClosed?.Invoke(this, EventArgs.Empty);
}

/// <summary>
/// The hybrid host writes no cookies, so nothing may reach JavaScript.
/// </summary>
public sealed class NoJSRuntime : IJSRuntime
{
    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args) => throw new InvalidOperationException(identifier);

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args) => throw new InvalidOperationException(identifier);
}
