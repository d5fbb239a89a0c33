// Stand-in for EmbedIO (not served here): request/response abstractions over System.Net.HttpListener.
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.Json;

namespace EmbedIO;

public enum HttpVerbs { Any, Delete, Get, Head, Options, Patch, Post, Put }

public interface IHttpRequest
{
    Uri Url { get; }
    string HttpMethod { get; }
    HttpVerbs HttpVerb { get; }
    NameValueCollection Headers { get; }
    NameValueCollection QueryString { get; }
    string? ContentType { get; }
    Stream InputStream { get; }
}

public interface IHttpResponse
{
    int StatusCode { get; set; }
    string? ContentType { get; set; }
    long ContentLength64 { get; set; }
    bool SendChunked { get; set; }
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
    public static HttpException NotFound(string? message = null) => new(404, message);
    public static HttpException BadRequest(string? message = null) => new(400, message);
    public static HttpException Forbidden(string? message = null) => new(403, message);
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

    /// <summary>Writes <paramref name="data"/> serialized with System.Text.Json (default options) as application/json.</summary>
    public static Task SendDataAsync(this IHttpContext context, object? data)
        => context.SendStringAsync(JsonSerializer.Serialize(data), "application/json", Encoding.UTF8);
}

internal sealed class HttpContextImpl(HttpListenerContext inner, CancellationToken ct) : IHttpContext, IHttpRequest, IHttpResponse
{
    public string RequestedPath { get; set; } = "/";
    public string FullPath { get; } = Uri.UnescapeDataString(inner.Request.Url!.AbsolutePath);
    public IHttpRequest Request => this;
    public IHttpResponse Response => this;
    public CancellationToken CancellationToken => ct;
    public bool IsHandled { get; private set; }
    public void SetHandled() => IsHandled = true;

    Uri IHttpRequest.Url => inner.Request.Url!;
    public string HttpMethod => inner.Request.HttpMethod;
    public HttpVerbs HttpVerb => Enum.TryParse<HttpVerbs>(HttpMethod, true, out var v) ? v : HttpVerbs.Any;
    NameValueCollection IHttpRequest.Headers => inner.Request.Headers;
    public NameValueCollection QueryString => inner.Request.QueryString;
    string? IHttpRequest.ContentType => inner.Request.ContentType;
    public Stream InputStream => inner.Request.InputStream;

    public int StatusCode { get => inner.Response.StatusCode; set => inner.Response.StatusCode = value; }
    string? IHttpResponse.ContentType { get => inner.Response.ContentType; set => inner.Response.ContentType = value; }
    public long ContentLength64 { get => inner.Response.ContentLength64; set => inner.Response.ContentLength64 = value; }
    public bool SendChunked { get => inner.Response.SendChunked; set => inner.Response.SendChunked = value; }
    WebHeaderCollection IHttpResponse.Headers => inner.Response.Headers;
    public Stream OutputStream => inner.Response.OutputStream;

    public void Close() { try { inner.Response.Close(); } catch (Exception) { /* client went away */ } }
}
