using Downloader;
using DownloadProgressChangedEventArgs = Downloader.DownloadProgressChangedEventArgs;
using System.Net;
using System.Reflection;
using System.Text.Json;


namespace ObroZa.Client.Core.Utils
{
    public class DownloadHandler
    {
        const string DownloadListFileName = "DownloadList.json";
        static List<DownloadItem> RestoredDownloadItems;
        private CustomDownloadService DownloadingService;
        private DownloadConfiguration DownloadConfiguration;
        private int? ContentId;
        private int ProductId;
        private DownloadItem downloadItem;
        CancellationTokenSource cToken;


        /// <summary>
        /// cid may be null, in which case the package Id and the recorded completion carry a null
        /// content id.
        /// </summary>
        public DownloadHandler(int? cid, int pid)
        {
            ContentId = cid;
            DownloadConfiguration = GetDownloadConfiguration();
            DownloadingService = GetDownloadingService(this.DownloadConfiguration);
            
            // One token source per handler; once it is cancelled, every later DownloadFile call
            // returns null without starting.
            cToken = new();
            ProductId = pid;
        }

        private DownloadConfiguration GetDownloadConfiguration()
        {
            var cookies = new CookieContainer();

            cookies.Add(new Cookie("session_id", "sessionID") { Domain = new Uri(ObroZa.Shared.Dtos.AppConstants.BaseUrl).Host });

            DownloadConfiguration downloadConfiguration = new()
            {
                BufferBlockSize = 1024 * 10,// usually, hosts support max to 8000 bytes, default values is 8000
                ChunkCount = 8,// file parts to download, the default value is 1
                MaxTryAgainOnFailure = 5,// the maximum number of times to fail
                MaximumBytesPerSecond = 0,// download speed limit, default values is zero or unlimited
                MaximumMemoryBufferBytes = 1024L * 1024 * 500,// 500 MB of memory is used to download, default values is 50 MB
                ParallelDownload = true, // download parts of file as parallel or not. Default value is false
                ParallelCount = 4,// number of parallel downloads. The default value is the same as the chunk count
                Timeout = 3000, // timeout (millisecond) per stream block reader, default values is 1000
                RangeDownload = false, // set true if you want to download just a specific range of bytes of a large file
                RangeLow = 0, // floor offset of download range of a large file
                RangeHigh = 0, // ceiling offset of download range of a large file
                ClearPackageOnCompletionWithFailure = true, // clear package and downloaded data when download completed with failure, default value is false
                MinimumSizeOfChunking = 1024, // minimum size of chunking and each chunk download size, default value is 1024
                ReserveStorageSpaceBeforeStartingDownload = true,// before starting the download, the file is reserved to the size of its entirety on the storage, default value is false

                RequestConfiguration =
            {
                Accept = "/",
                CookieContainer = cookies,
                Headers = new WebHeaderCollection(),
                KeepAlive = true, // default value is true
                ProtocolVersion = HttpVersion.Version11, // default value is HTTP 1.1
                UseDefaultCredentials = false,
                UserAgent = $"RioDownloaderSDK.Net/{Assembly.GetExecutingAssembly().GetName().Version?.ToString(3)}"
            }
            };

            return downloadConfiguration;
        }

        /// <summary>
        /// Items are downloaded one after another, each awaited, through the same service, so each
        /// progress event updates whichever item was most recently started.
        /// </summary>
        public async Task DownloadAll()
        {
            List<DownloadItem> downloadList = GetDownloadItems();
            foreach (var item in downloadList)
            {
                await DownloadFile(item).ConfigureAwait(false);
            }
        }

        public List<DownloadItem> GetDownloadItems()
        {
            List<DownloadItem> items = null;

            // A missing file or a JSON literal null both fall through to the single default item
            // below.
            if (File.Exists(DownloadListFileName))
                items = JsonSerializer.Deserialize<List<DownloadItem>>(File.ReadAllText(DownloadListFileName));

            if (items == null)
            {
                items = new List<DownloadItem>()
                {
                    new DownloadItem()
                    {
                        Url = ""
                    },
                };

                // Only the default item's folder is created here; folders of items read from the
                // file are used as stored.
                if (!Directory.Exists(items[0].FolderPath))
                {
                    Directory.CreateDirectory(items[0].FolderPath);
                }
            }

            return items;

        }

        public async Task<DownloadService> DownloadFile(DownloadItem downloadItem)
        {
            // Event handlers write to this field, so it must be set before the download starts.
            this.downloadItem = downloadItem;

            var condition = cToken.Token;

            if (condition.IsCancellationRequested)
            {
                return null;
            }

            // Status is reset to Created on every call, so a retried item loses its previous
            // Failed or Stopped value.
            downloadItem.DownloadStatus = DownloadStatus.Created.ToString();

            try
            {
                // Without a file name the library picks the name inside FolderPath; with one,
                // FileName is used as the full target path.
                if (string.IsNullOrWhiteSpace(downloadItem.FileName))
                {
                    await DownloadingService.DownloadFileTaskAsync(downloadItem.Url, new DirectoryInfo(downloadItem.FolderPath)).ConfigureAwait(false);
                }
                else
                {
                    await DownloadingService.DownloadFileTaskAsync(downloadItem.Url, downloadItem.FileName).ConfigureAwait(false);

                }
            }
            catch (Exception ex)
            {
                downloadItem.DownloadStatus = DownloadStatus.Failed.ToString();
            }

            return DownloadingService;

        }

        private CustomDownloadService GetDownloadingService(DownloadConfiguration downloadConfiguration)
        {
            CustomDownloadService downloadingService = new(downloadConfiguration);

            downloadingService.DownloadStarted += OnDownloadStarted;
            downloadingService.DownloadProgressChanged += OnDownloadProgressChanged;
            downloadingService.DownloadFileCompleted += OnDownloadFileCompleted;

            ((CustomDownloadService.CustomDownloadPackage)downloadingService.Package).Id = this.ContentId;

            return downloadingService;
        }

        public void OnDownloadStarted(object? sender, DownloadStartedEventArgs e)
        {
            downloadItem.DownloadStatus = DownloadStatus.Running.ToString();
        }

        /// <summary>
        /// An async void event handler: exceptions cannot reach the caller, so they are caught
        /// inside.
        /// </summary>
        public async void OnDownloadFileCompleted(object? sender, System.ComponentModel.AsyncCompletedEventArgs? e)
        {
            try
            {
                // Cancelled is checked before Error, so a cancelled download is reported as
                // Stopped even if an error is also set.
                if (e.Cancelled)
                {
                    downloadItem.DownloadStatus = DownloadStatus.Stopped.ToString();

                    await DownloadingService.Clear();
                }
                else if (e.Error is not null)
                {
                    downloadItem.DownloadStatus = DownloadStatus.Failed.ToString();
                }
                else
                {
                    downloadItem.DownloadStatus = DownloadStatus.Completed.ToString();

                    // On success the handler leaves the active list and its product and content
                    // ids are recorded as a completed pair.
                    Holder.DownloadList.Remove(this);

                    Holder.CompletedDownloads.Add(new Tuple<int, int?>(ProductId, ContentId));

                    await this.GetDownloadService.Clear();
                }
            }
            catch (Exception ex) { }

        }
        public void OnChunkDownloadProgressChanged(object? sender, DownloadProgressChangedEventArgs e)
        {
            
        }
        public void OnDownloadProgressChanged(object? sender, DownloadProgressChangedEventArgs e)
        {
            // The percentage is truncated, not rounded: 99.9 is shown as "99".
            string progress = ((int)e.ProgressPercentage).ToString();

            this.downloadItem.DownloadProgress = progress;
        }

        public DownloadItem DownloadItem
        {
            get => downloadItem;
            set => downloadItem = value;
        }
        public int? GetContentId => ContentId;
        public int GetProductId => ProductId;

        public DownloadService GetDownloadService => DownloadingService;

        public CancellationTokenSource GetCancellationToken => cToken;
    }
}
