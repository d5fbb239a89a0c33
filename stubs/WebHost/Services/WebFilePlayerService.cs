// Stand-in for 003's WindowsFilePlayerService: instead of an EmbedIO server per file (or a PDF data
// address, or a BoxedApp virtual file), the content file of the container is served by this host
// through LocalFiles, and the browser gets its /local-files/... URL.
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.WebHost.Services;

public class WebFilePlayerService(LocalFiles localFiles) : IFilePlayerService
{
    private readonly List<string> handedOut = [];
    private IContainerService? container;

    public Task<string> GetVideoUrl(string filePath, IContainerService containerService) => Task.FromResult(Serve(filePath, containerService, asPage: false));
    public Task<string> GetVideoMp4Url(string filePath, IContainerService containerService) => Task.FromResult(Serve(filePath, containerService, asPage: false));
    public Task<string> GetPdfUri(string filePath, IContainerService containerService) => Task.FromResult(Serve(filePath, containerService, asPage: false));

    /// <summary>An HTML page is served with the container's folder, so its relative links load too.</summary>
    public Task<string> GetHtmlUri(string filePath, IContainerService containerService) => Task.FromResult(Serve(filePath, containerService, asPage: true));

    public Task CloseAsync()
    {
        container?.Close(false);
        container = null;
        lock (handedOut)
        {
            handedOut.ForEach(localFiles.Remove);
            handedOut.Clear();
        }
        return Task.CompletedTask;
    }

    private string Serve(string filePath, IContainerService containerService, bool asPage)
    {
        // A web address is already something the browser can load.
        if (Uri.TryCreate(filePath, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            return filePath;

        container = containerService;
        containerService.Open(filePath, "", readOnly: true);
        var name = containerService.filename;
        var type = containerService.mimetype is { Length: > 0 } mimeType ? mimeType : null; // else by name

        string url;
        using (var stream = containerService.OpenFile(name, ""))
        {
            if (stream is FileStream file)
            {
                var root = Directory.Exists(filePath) ? filePath : Path.GetDirectoryName(Path.GetFullPath(filePath))!;
                url = asPage ? localFiles.AddFolder(root, Path.GetRelativePath(root, file.Name)) : localFiles.AddFile(file.Name, type);
            }
            else
            {
                // A container stream that is no plain file: keep its bytes, as 003 does for PDFs.
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                var bytes = copy.ToArray();
                url = localFiles.AddStream(name, () => new MemoryStream(bytes, writable: false), type);
            }
        }

        lock (handedOut) handedOut.Add(url);
        return url;
    }
}
