using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// The Core renders without prerendering (BlazorWebView or interactive server), so there is no
/// prerendered state to reuse: every value comes from its factory.
/// </summary>
public class PrerenderStateService : IPrerenderStateService
{
    public Task<T?> GetValue<T>(Func<Task<T?>> factory, int lineNumber = 0, string memberName = "", string filePath = "") => factory();

    public Task<T?> GetValue<T>(string key, Func<Task<T?>> factory) => factory();
}
