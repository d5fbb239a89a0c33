using System.Net;
using System.Text;
using EmbedIO;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Windows.LocalWeb;

/// <summary>
/// Serves the files of one content container on a local web server, for the window that shows
/// it. The container at filePath is opened read-only through IContainerService when the module is
/// made. A request under baseRoute gets the container's file of that name
/// (baseRoute + "/css/site.css" is the file "css/site.css"), with byte ranges; the server's root
/// address ("/") leads to the container's main file, the one its file-name tag names. The module
/// answers every path of the server, so it is registered on its root.
/// </summary>
public class LocalWebVaultModule : WebModuleBase
{
    protected readonly IContainerService ContainerService;
    protected readonly string ContentRoute;
    protected readonly string MainFileName;

    public LocalWebVaultModule(IContainerService containerService, string baseRoute, string filePath) : base("/")
    {
        ContainerService = containerService;
        ContentRoute = "/" + (baseRoute ?? "").Trim('/');
        containerService.Open(filePath, AppConstants.SECRET_KEY, true);
        MainFileName = containerService.filename;
    }

    public override bool IsFinalHandler => true;

    /// <summary>
    /// The address of the container's main file on this server, relative to its root.
    /// </summary>
    protected string MainFileUrl => ContentRoute.TrimEnd('/') + "/" + string.Join("/",
        MainFileName.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries).Select(Uri.EscapeDataString));

    protected override async Task OnRequestAsync(IHttpContext context)
    {
        var path = context.RequestedPath;
        var prefix = ContentRoute.TrimEnd('/') + "/";
        if (path.StartsWith(prefix, StringComparison.Ordinal) && path.Length > prefix.Length)
        {
            await SendContainerFileAsync(context, path[prefix.Length..]);
            return;
        }

        if (!await OnPageRequestAsync(context, path))
            throw HttpException.NotFound();
    }

    /// <summary>
    /// Answers a request outside the container's route; false when the path is not one of this
    /// module's pages. Here the root address is sent on to the main file.
    /// </summary>
    protected virtual Task<bool> OnPageRequestAsync(IHttpContext context, string path)
    {
        if (path != "/")
            return Task.FromResult(false);

        context.Response.StatusCode = (int)HttpStatusCode.Found;
        context.Response.Headers["Location"] = MainFileUrl;
        context.Response.ContentLength64 = 0;
        context.SetHandled();
        return Task.FromResult(true);
    }

    private async Task SendContainerFileAsync(IHttpContext context, string fileName)
    {
        Stream stream;
        try
        {
            stream = ContainerService.OpenFileEx(fileName, AppConstants.SECRET_KEY);
        }
        catch (Exception)
        {
            throw HttpException.NotFound();
        }

        using (stream)
        {
            await VaultResponses.SendStreamAsync(context, stream, VaultResponses.ContentTypeOf(fileName));
        }
    }
}

/// <summary>
/// How the vault modules answer with a file: its content type from its extension, and the whole
/// file or the one byte range a "Range: bytes=first-last" header asks for.
/// </summary>
internal static class VaultResponses
{
    private static readonly Dictionary<string, string> ContentTypes = new(StringComparer.OrdinalIgnoreCase)
    {
        [".html"] = "text/html; charset=utf-8",
        [".htm"] = "text/html; charset=utf-8",
        [".css"] = "text/css; charset=utf-8",
        [".js"] = "text/javascript; charset=utf-8",
        [".json"] = "application/json",
        [".txt"] = "text/plain; charset=utf-8",
        [".xml"] = "application/xml",
        [".svg"] = "image/svg+xml",
        [".png"] = "image/png",
        [".jpg"] = "image/jpeg",
        [".jpeg"] = "image/jpeg",
        [".gif"] = "image/gif",
        [".webp"] = "image/webp",
        [".ico"] = "image/x-icon",
        [".woff"] = "font/woff",
        [".woff2"] = "font/woff2",
        [".ttf"] = "font/ttf",
        [".pdf"] = "application/pdf",
        [".mp4"] = "video/mp4",
        [".m4v"] = "video/mp4",
        [".webm"] = "video/webm",
        [".mp3"] = "audio/mpeg",
        [".m4a"] = "audio/mp4",
        [".wav"] = "audio/wav",
        [".m3u8"] = "application/vnd.apple.mpegurl",
        [".ts"] = "video/mp2t",
    };

    public static string ContentTypeOf(string fileName) =>
        ContentTypes.TryGetValue(Path.GetExtension(fileName), out var type) ? type : "application/octet-stream";

    public static async Task SendStreamAsync(IHttpContext context, Stream stream, string contentType)
    {
        var response = context.Response;
        var length = stream.Length;
        long first = 0, last = length - 1;

        response.Headers["Accept-Ranges"] = "bytes";
        var range = context.Request.Headers["Range"];
        if (!string.IsNullOrEmpty(range))
        {
            if (!TryParseRange(range, length, out first, out last))
            {
                response.StatusCode = (int)HttpStatusCode.RequestedRangeNotSatisfiable;
                response.Headers["Content-Range"] = $"bytes */{length}";
                response.ContentLength64 = 0;
                context.SetHandled();
                return;
            }

            response.StatusCode = (int)HttpStatusCode.PartialContent;
            response.Headers["Content-Range"] = $"bytes {first}-{last}/{length}";
        }

        response.ContentType = contentType;
        response.ContentLength64 = last - first + 1;
        context.SetHandled();
        if (context.Request.HttpVerb == HttpVerbs.Head || length == 0)
            return;

        stream.Seek(first, SeekOrigin.Begin);
        var buffer = new byte[81920];
        for (var left = last - first + 1; left > 0;)
        {
            var read = await stream.ReadAsync(buffer.AsMemory(0, (int)Math.Min(buffer.Length, left)), context.CancellationToken);
            if (read == 0)
                break;
            await response.OutputStream.WriteAsync(buffer.AsMemory(0, read), context.CancellationToken);
            left -= read;
        }
    }

    /// <summary>
    /// One range of "bytes=first-last", "bytes=first-" or "bytes=-suffixLength", clipped to the
    /// file; false when it is malformed, names several ranges or starts past the end.
    /// </summary>
    private static bool TryParseRange(string header, long length, out long first, out long last)
    {
        first = 0;
        last = length - 1;
        const string unit = "bytes=";
        if (!header.StartsWith(unit, StringComparison.OrdinalIgnoreCase) || header.Contains(','))
            return false;

        var parts = header[unit.Length..].Trim().Split('-');
        if (parts.Length != 2)
            return false;

        if (parts[0].Length == 0)
        {
            if (!long.TryParse(parts[1], out var suffix) || suffix <= 0 || length == 0)
                return false;
            first = Math.Max(0, length - suffix);
            return true;
        }

        if (!long.TryParse(parts[0], out first) || first >= length)
            return false;
        if (parts[1].Length == 0)
            return true;
        if (!long.TryParse(parts[1], out last) || last < first)
            return false;
        last = Math.Min(last, length - 1);
        return true;
    }
}
