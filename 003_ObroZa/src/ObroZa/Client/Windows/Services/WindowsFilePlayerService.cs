/*
 * Serves a file from a container through one of four routes: a local web server, an in-memory
 * base64 string with a fixed prefix, or a virtual file path backed by a stream. The two server
 * methods pick a free localhost port, start an EmbedIO server in a background task with a module
 * bound to the file, and return the address at once. The container service and the latest server
 * are kept in fields so that CloseAsync can close and dispose them.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using EmbedIO;
using Microsoft.Win32.SafeHandles;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Helpers;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Windows.Services
{
    public class WindowsFilePlayerService : IFilePlayerService
    {
        EmbedIO.WebServer? webServer;
        IContainerService? _containerService;

        public async Task<string> GetHtmlUri(string filePath, IContainerService containerService)
        {
            // Stored so that CloseAsync can close this container later.
            _containerService = containerService;

            var port = LocalHttpHelper.FreeTcpPort();
            var localUrl = $"http://localhost:{port}";

            // StartNew with an async lambda returns a nested task, so this await ends once the
            // lambda reaches RunAsync and the server keeps running after the address is returned.
            await Task.Factory.StartNew(async () =>
            {
                // The field points at the running server so that CloseAsync can dispose it, and
                // the using block disposes it when RunAsync ends.
                using (webServer = new EmbedIO.WebServer(EmbedIO.HttpListenerMode.EmbedIO, localUrl))
                {
                    // Register modules and/or controllers just like you usually would.
                    webServer.WithModule(new ObroZa.Client.Windows.LocalWeb.LocalWebVaultModule(containerService, Encoding.UTF8.GetString(Convert.FromBase64String("L2FwaQ==")), filePath));

                    // This call runs until the server stops.
                    await webServer.RunAsync();
                }
            });

            return localUrl;
        }

        public async Task<string> GetVideoUrl(string filePath, IContainerService containerService)
        {
            _containerService = containerService;

            var port = LocalHttpHelper.FreeTcpPort();
            var localUrl = $"http://localhost:{port}";

            await Task.Factory.StartNew(async () =>
            {
                // The same background pattern as GetHtmlUri, with a different module and CORS
                // setup.
                using (webServer = new EmbedIO.WebServer(EmbedIO.HttpListenerMode.EmbedIO, localUrl))
                {
                    // Register modules and/or controllers just like you usually would.
                    webServer.WithCors(origins: localUrl, headers: "*", methods: "*");
                    // CORS allows only this server's own localhost origin, with any header and any
                    // method.
                    webServer.WithModule(new ObroZa.Client.Windows.LocalWeb.LocalVideoVaultModule(containerService, Encoding.UTF8.GetString(Convert.FromBase64String("L3ZpZGVv")), filePath));

                    await webServer.RunAsync();
                }
            });

            return localUrl + "/play.html";
        }

        public async Task<string> GetPdfUri(string filePath, IContainerService containerService)
        {
            _containerService = containerService;

            MemoryStream memoryStream;
            // The order matters: Open sets filename, which OpenFileEx then reads.
            containerService.Open(filePath, AppConstants.SECRET_KEY, false);
            var mFile = containerService.filename;
            Stream src = containerService.OpenFileEx(mFile, AppConstants.SECRET_KEY);
            memoryStream = new MemoryStream();
            src.CopyTo(memoryStream);
            memoryStream.Seek(0, SeekOrigin.Begin);

            // The whole file is held in memory and encoded, so a 3 MB file becomes about 4 MB of
            // base64 text.
            var uri = Encoding.UTF8.GetString(Convert.FromBase64String("RGF0YTphcHBsaWNhdGlvbi9wZGY7YmFzZTY0LAA=")) + Convert.ToBase64String(memoryStream.ToArray());
            return uri;
        }

        public async Task CloseAsync()
        {
            // The null checks make this call do nothing when no Get method has run.
            _containerService?.Close(false);
            webServer?.Dispose();
        }

        public async Task<string> GetVideoMp4Url(string filePath, IContainerService containerService)
        {
            try
            {
                // The context must be set before Init is called.
                BoxedAppSDK.NativeMethods.BoxedAppSDK_SetContext("YOUR_BOXEDAPP_LICENSE_KEY");
                BoxedAppSDK.NativeMethods.BoxedAppSDK_Init();

                var fileName = Path.GetFileNameWithoutExtension(filePath);
                // The path is built from the file name without its extension, so "clip.dat"
                // contributes "clip" between the two resource strings.
                var virtualFilePath = App2.ResourceStrings.GetString(14579) + fileName + App2.ResourceStrings.GetString(14569);

                // The field holds a reference to the stream after this method returns.
                captionStrem = new Video.CBCVirtualFileStream(filePath, containerService);
                new SafeFileHandle(BoxedAppSDK.NativeMethods.BoxedAppSDK_CreateVirtualFileBasedOnIStream(
                    virtualFilePath,
                    BoxedAppSDK.NativeMethods.EFileAccess.GenericWrite,
                    BoxedAppSDK.NativeMethods.EFileShare.Read,
                    IntPtr.Zero,
                    BoxedAppSDK.NativeMethods.ECreationDisposition.New,
                    BoxedAppSDK.NativeMethods.EFileAttributes.Normal,
                    IntPtr.Zero,
                    captionStrem), true);

                return virtualFilePath;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user, and the method then returns an empty string.
                System.Windows.MessageBox.Show(App2.ResourceStrings.GetString(14560), ex.Message);
            }

            return "";
        }

        Video.CBCVirtualFileStream? captionStrem;
    }
}
