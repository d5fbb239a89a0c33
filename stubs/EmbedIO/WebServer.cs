// Stand-in for EmbedIO (not served here): the web server, modules and CORS, over System.Net.HttpListener.
using System.Net;
using System.Text;

namespace EmbedIO;

/// <summary>Kept for source compatibility: the server uses System.Net.HttpListener.</summary>
public enum HttpListenerMode { EmbedIO }

public interface IWebModule
{
    /// <summary>URL path prefix this module answers, e.g. "/" or "/api".</summary>
    string BaseRoute { get; }
    /// <summary>True: once this module has run, the request is done and later modules are skipped.</summary>
    bool IsFinalHandler { get; }
    Task HandleRequestAsync(IHttpContext context);
}

public abstract class WebModuleBase : IWebModule
{
    protected WebModuleBase(string baseRoute) => BaseRoute = "/" + (baseRoute ?? "").Trim('/');
    public string BaseRoute { get; }
    public abstract bool IsFinalHandler { get; }
    public Task HandleRequestAsync(IHttpContext context) => OnRequestAsync(context);
    protected abstract Task OnRequestAsync(IHttpContext context);
}

public sealed class WebServer : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly List<IWebModule> _modules = new();
    private bool _disposed;

    /// <summary>
    /// The mode argument is ignored, and this stub always listens through System.Net.HttpListener.
    /// In EmbedIO, HttpListenerMode.EmbedIO selects EmbedIO's own listener rather than the
    /// Microsoft one.
    /// </summary>
    public WebServer(HttpListenerMode mode, params string[] urlPrefixes)
    {
        var prefixes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var raw in urlPrefixes)
        {
            var prefix = raw.EndsWith('/') ? raw : raw + "/";
            prefixes.Add(prefix);
            // The managed (non-Windows) HttpListener matches the Host header literally: accept both loopback names.
            if (!OperatingSystem.IsWindows() && Uri.TryCreate(prefix, UriKind.Absolute, out var u) && u.IsLoopback)
                foreach (var host in new[] { "localhost", "127.0.0.1" })
                    prefixes.Add($"{u.Scheme}://{host}:{u.Port}{u.AbsolutePath}");
        }
        foreach (var prefix in prefixes) _listener.Prefixes.Add(prefix);
    }

    internal void AddModule(IWebModule module)
    {
        ArgumentNullException.ThrowIfNull(module);
        _modules.Add(module);
    }

    /// <summary>Listens until the server is disposed; then completes normally.</summary>
    public async Task RunAsync()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);
        _listener.Start();
        while (_listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = await _listener.GetContextAsync().ConfigureAwait(false); }
            catch (Exception e) when (e is HttpListenerException or ObjectDisposedException or InvalidOperationException) { break; }
            _ = Task.Run(() => HandleAsync(new HttpContextImpl(ctx)));
        }
    }

    private async Task HandleAsync(HttpContextImpl context)
    {
        try
        {
            foreach (var module in _modules)
            {
                var path = context.FullPath;
                var root = module.BaseRoute.TrimEnd('/');
                if (root.Length > 0 && !(path == root || path.StartsWith(root + "/", StringComparison.Ordinal))) continue;
                context.RequestedPath = root.Length == 0 ? path : path.Length == root.Length ? "/" : path[root.Length..];
                await module.HandleRequestAsync(context).ConfigureAwait(false);
                if (module.IsFinalHandler) context.SetHandled();
                if (context.IsHandled) return;
            }
            throw HttpException.NotFound();
        }
        catch (Exception e)
        {
            var (code, text) = e is HttpException h ? (h.StatusCode, h.Message) : (500, e.Message);
            try
            {
                context.StatusCode = code;
                await context.SendStringAsync(text, "text/plain", Encoding.UTF8).ConfigureAwait(false);
            }
            catch (Exception) { /* headers already sent or client gone */ }
        }
        finally { context.Close(); }
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        try { _listener.Close(); } catch (ObjectDisposedException) { }
    }
}

/// <summary>Adds Access-Control-Allow-* headers and answers preflight OPTIONS requests.</summary>
public sealed class CorsModule(string baseRoute, string origins, string headers, string methods) : WebModuleBase(baseRoute)
{
    public override bool IsFinalHandler => false;

    protected override Task OnRequestAsync(IHttpContext context)
    {
        var req = context.Request.Headers;
        var res = context.Response.Headers;
        var origin = req["Origin"];
        if (origins == "*") res["Access-Control-Allow-Origin"] = "*";
        else if (origin != null && origins.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
                     .Any(o => string.Equals(o.TrimEnd('/'), origin, StringComparison.OrdinalIgnoreCase)))
        {
            res["Access-Control-Allow-Origin"] = origin;
            res["Vary"] = "Origin";
        }
        if (context.Request.HttpVerb != HttpVerbs.Options) return Task.CompletedTask;
        res["Access-Control-Allow-Headers"] = headers == "*" ? req["Access-Control-Request-Headers"] ?? "*" : headers;
        res["Access-Control-Allow-Methods"] = methods == "*" ? req["Access-Control-Request-Method"] ?? "*" : methods;
        context.Response.StatusCode = 200;
        context.Response.ContentLength64 = 0;
        context.SetHandled();
        return Task.CompletedTask;
    }
}

public static class WebServerExtensions
{
    public static WebServer WithModule(this WebServer server, IWebModule module) { server.AddModule(module); return server; }

    /// <summary>Registers a <see cref="CorsModule"/> on "/"; register it before the modules it should cover.</summary>
    public static WebServer WithCors(this WebServer server, string origins = "*", string headers = "*", string methods = "*")
        => server.WithModule(new CorsModule("/", origins, headers, methods));

    public static WebServer WithWebApi(this WebServer server, string baseRoute, Action<WebApi.WebApiModule> configure)
    {
        var module = new WebApi.WebApiModule(baseRoute);
        configure(module);
        return server.WithModule(module);
    }
}
