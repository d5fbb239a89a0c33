using System.Net;
using System.Text;
using EmbedIO;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Windows.LocalWeb;

/// <summary>
/// Plays the video of one content container on a local web server: "/play.html" is a page whose
/// video element reads the container's main file (its file-name tag) under baseRoute, with byte
/// ranges so the player can seek. The container's files are served as LocalWebVaultModule serves
/// them.
/// </summary>
public class LocalVideoVaultModule : LocalWebVaultModule
{
    public LocalVideoVaultModule(IContainerService containerService, string baseRoute, string filePath)
        : base(containerService, baseRoute, filePath)
    {
    }

    protected override async Task<bool> OnPageRequestAsync(IHttpContext context, string path)
    {
        if (path != "/play.html")
            return await base.OnPageRequestAsync(context, path);

        var page = $$"""
            <!DOCTYPE html>
            <html>
            <head>
            <meta charset="utf-8" />
            <title>{{WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(MainFileName.Replace('\\', '/')))}}</title>
            <style>html, body { margin: 0; height: 100%; background: #000; } video { width: 100%; height: 100%; }</style>
            </head>
            <body>
            <video src="{{WebUtility.HtmlEncode(MainFileUrl)}}" controls autoplay controlslist="nodownload" oncontextmenu="return false;"></video>
            </body>
            </html>
            """;
        await context.SendStringAsync(page, "text/html", Encoding.UTF8);
        return true;
    }
}
