// Stand-in for EmbedIO (not served here): request/response abstractions over System.Net.HttpListener.
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace EmbedIO;

public enum HttpVerbs { Any, Delete, Get, Head, Options, Patch, Post, Put }

public interface IHttpRequest
{
    HttpVerbs HttpVerb { get; }
    NameValueCollection Headers { get; }
}

public interface IHttpResponse
{
    int StatusCode { get; set; }
    string? ContentType { get; set; }
    long ContentLength64 { get; set; }
    WebHeaderCollection Headers { get; }
    Stream OutputStream { get; }
}

public interface IHttpContext
{
    /// <summary>The URL path (decoded) relative to the base route of the module handling the request; always starts with "/".</summary>
    string RequestedPath { get; }
    IHttpRequest Request { get; }
    IHttpResponse Response { get; }
    CancellationToken CancellationToken { get; }
    bool IsHandled { get; }
    void SetHandled();
}

/// <summary>Thrown by a module or controller to answer with a status code (and an optional plain-text message).</summary>
public class HttpException : Exception
{
    public HttpException(int statusCode, string? message = null) : base(message ?? $"HTTP {statusCode}") { StatusCode = statusCode; }
    public int StatusCode { get; }
    public static HttpException NotFound() => new(404);
}

public static class HttpContextExtensions
{
    /// <summary>Writes <paramref name="content"/> as the whole response body, with Content-Type and Content-Length set.</summary>
    public static async Task SendStringAsync(this IHttpContext context, string content, string contentType, Encoding encoding)
    {
        var bytes = encoding.GetBytes(content);
        context.Response.ContentType = contentType.Contains("charset", StringComparison.OrdinalIgnoreCase) ? contentType : $"{contentType}; charset={encoding.WebName}";
        context.Response.ContentLength64 = bytes.Length;
        await context.Response.OutputStream.WriteAsync(bytes, context.CancellationToken);
        context.SetHandled();
    }
}

internal sealed class HttpContextImpl(HttpListenerContext inner) : IHttpContext, IHttpRequest, IHttpResponse
{
    public string RequestedPath { get; set; } = "/";
    public string FullPath { get; } = Uri.UnescapeDataString(inner.Request.Url!.AbsolutePath);
    public IHttpRequest Request => this;
    public IHttpResponse Response => this;
    /// <summary>
    /// Never cancelled in this stub. In EmbedIO the token is cancelled when the server stops, so
    /// work that awaits it here runs on after disposal.
    /// </summary>
    public CancellationToken CancellationToken => CancellationToken.None;
    public bool IsHandled { get; private set; }
    public void SetHandled() => IsHandled = true;

    public HttpVerbs HttpVerb => Enum.TryParse<HttpVerbs>(inner.Request.HttpMethod, true, out var v) ? v : HttpVerbs.Any;
    NameValueCollection IHttpRequest.Headers => inner.Request.Headers;

    public int StatusCode { get => inner.Response.StatusCode; set => inner.Response.StatusCode = value; }
    string? IHttpResponse.ContentType { get => inner.Response.ContentType; set => inner.Response.ContentType = value; }
    public long ContentLength64 { get => inner.Response.ContentLength64; set => inner.Response.ContentLength64 = value; }
    WebHeaderCollection IHttpResponse.Headers => inner.Response.Headers;
    public Stream OutputStream => inner.Response.OutputStream;

    public void Close() { try { inner.Response.Close(); } catch (Exception) { /* client went away */ } }
}
