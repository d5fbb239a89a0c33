/*
 * Runs the API server in process on a free loopback port for each test and points the bunit
 * context's Core at it. The constructor builds the factory and sends every server log line into
 * ApiLog. InitializeAsync, which xUnit runs before each test, starts Kestrel and writes the bound
 * address into both base URL settings, and DisposeAsync shuts the server down. SignInAsync signs
 * in through the Core's AuthenticationManager and reports the authentication state that results.
 */
extern alias ApiServer;

using System.Collections.Concurrent;
using Bunit;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.NopServices;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;

namespace ObroZa.Tests.Components;

/// <summary>
/// A bunit context whose Core talks to the API stand-in on loopback (a fresh seed per test); the
/// stand-in's log lines are kept, as the codes it makes are written there.
/// </summary>
public abstract class ApiComponentHost : ComponentHost, IAsyncLifetime
{
    private readonly WebApplicationFactory<ApiServer::Program> api;

    protected ConcurrentQueue<string> ApiLog { get; } = new();

    protected ApiComponentHost()
    {
        // Port 0 lets the OS choose a free port. The real address is read back once the server has
        // started.
        api = new WebApplicationFactory<ApiServer::Program>().WithWebHostBuilder(builder => builder
            .UseSetting("urls", "http://127.0.0.1:0")
            .ConfigureLogging(logging => logging.AddProvider(new QueueLoggerProvider(ApiLog))));
    }

    public virtual Task InitializeAsync()
    {
        // UseKestrel makes the factory listen on a real socket instead of the in-memory test
        // server, so the Core's own HTTP clients can reach it.
        api.UseKestrel();
        api.StartServer();
        // Both settings are static, so each test overwrites the address used by the previous one.
        // CoreHost.cs turns off test parallelization for the assembly so that no two hosts compete
        // for these settings.
        AppConstants.BaseUrl = NopSettings.ShopBackendUrl = api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        // Answers the Core's online check with true. In loose JS mode an unset bool call would
        // return false.
        JSInterop.Setup<bool>("BitButil.navigator.isOnLine").SetResult(true);
        return Task.CompletedTask;
    }

    public async Task DisposeAsync() => await api.DisposeAsync();

    protected async Task<bool> SignInAsync(string userName, string password)
    {
        var manager = Services.GetRequiredService<AuthenticationManager>();
        await manager.SignInObroZa2021(new SignInRequestDto { UserName = userName, Password = password });
        // True only when the state after sign-in carries an authenticated identity. A null
        // identity counts as false.
        return (await manager.GetAuthenticationStateAsync()).User.Identity?.IsAuthenticated is true;
    }

    /// <summary>
    /// Serves as both the provider and the one logger for every category, so lines of any source
    /// and any level land in the same queue.
    /// </summary>
    private sealed class QueueLoggerProvider(ConcurrentQueue<string> lines) : ILoggerProvider, ILogger
    {
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            => lines.Enqueue(formatter(state, exception));
        public void Dispose() { }
    }
}
