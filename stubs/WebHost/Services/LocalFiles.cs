// Stand-in for 003's EmbedIO local web servers (LocalWebVaultModule, LocalVideoVaultModule): local
// files handed to the browser under random tokens, served by this host at /local-files/{token}/...
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Microsoft.AspNetCore.StaticFiles;

namespace ObroZa.WebHost.Services;

public class LocalFiles
{
    public const string Prefix = "/local-files";

    /// <summary>What a token stands for: one stream (Folder null), or a folder served below its start page.</summary>
    private sealed record Entry(string Name, string? Folder, Func<Stream>? Open, string? Type = null);

    private readonly ConcurrentDictionary<string, Entry> entries = new();
    private static readonly FileExtensionContentTypeProvider ContentTypes = new();

    /// <summary>Serves one local file (as contentType, else the type its name tells); returns its URL on this host.</summary>
    public string AddFile(string path, string? contentType = null)
    {
        var fullPath = Path.GetFullPath(path);
        if (!File.Exists(fullPath)) throw new FileNotFoundException("No such file to serve.", fullPath);
        return Add(new Entry(Path.GetFileName(fullPath), null, () => File.OpenRead(fullPath), contentType));
    }

    /// <summary>Serves a folder (so pages can load their relative files); returns the URL of startPage in it.</summary>
    public string AddFolder(string folder, string startPage)
    {
        var fullPath = Path.GetFullPath(folder);
        if (!Directory.Exists(fullPath)) throw new DirectoryNotFoundException($"No such folder to serve: {fullPath}");
        return Add(new Entry(startPage.Replace('\\', '/').TrimStart('/'), fullPath, null));
    }

    /// <summary>Serves what open returns (called once per request; it must give a new, seekable stream).</summary>
    public string AddStream(string name, Func<Stream> open, string? contentType = null) => Add(new Entry(Path.GetFileName(name), null, open, contentType));

    /// <summary>Forgets a URL (or token) handed out above; later requests for it get 404.</summary>
    public void Remove(string urlOrToken)
    {
        var parts = urlOrToken.Split('/', StringSplitOptions.RemoveEmptyEntries);
        var token = parts.Length >= 2 && "/" + parts[0] == Prefix ? parts[1] : urlOrToken;
        entries.TryRemove(token, out _);
    }

    private string Add(Entry entry)
    {
        var token = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
        entries[token] = entry;
        var name = string.Join('/', entry.Name.Split('/').Select(Uri.EscapeDataString));
        return $"{Prefix}/{token}/{name}";
    }

    internal IResult Serve(string token, string? path)
    {
        if (!entries.TryGetValue(token, out var entry)) return Results.NotFound();

        if (entry.Folder is null)
            return Results.Stream(entry.Open!(), entry.Type ?? ContentType(entry.Name), enableRangeProcessing: true);

        var file = Path.GetFullPath(Path.Combine(entry.Folder, path ?? ""));
        var inside = file.StartsWith(Path.TrimEndingDirectorySeparator(entry.Folder) + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        return inside && File.Exists(file)
            ? Results.File(file, ContentType(file), enableRangeProcessing: true)
            : Results.NotFound();
    }

    private static string ContentType(string name)
        => ContentTypes.TryGetContentType(name, out var type) ? type : "application/octet-stream";
}

public static class LocalFilesEndpointExtensions
{
    /// <summary>Maps GET /local-files/{token}/{**path} to the files registered with <see cref="LocalFiles"/>.</summary>
    public static IEndpointRouteBuilder MapLocalFiles(this IEndpointRouteBuilder app)
    {
        // The unguessable token is the access check: the browser's media and frame requests carry no
        // sign-in of the Core's.
        app.MapGet(LocalFiles.Prefix + "/{token}/{**path}", (string token, string? path, LocalFiles files) => files.Serve(token, path))
            .AllowAnonymous();
        return app;
    }
}
