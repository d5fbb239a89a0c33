// Stand-in for the Downloader package (not served here): a single-connection HTTP downloader with events.
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;

namespace Downloader;

/// <summary>Raised once per download call, when the server has answered and the file is open.</summary>
public class DownloadStartedEventArgs : EventArgs
{
}

/// <summary>Raised after every block written.</summary>
public class DownloadProgressChangedEventArgs(long receivedBytesSize, long totalBytesToReceive) : EventArgs
{
    public long ReceivedBytesSize { get; } = receivedBytesSize;
    /// <summary>-1 while the server has not told the length.</summary>
    public long TotalBytesToReceive { get; } = totalBytesToReceive;
    /// <summary>0 to 100; 0 while the total is unknown.</summary>
    public double ProgressPercentage => TotalBytesToReceive > 0 ? ReceivedBytesSize * 100.0 / TotalBytesToReceive : 0;
}

/// <summary>The part of a download service that event handlers see through their sender.</summary>
public abstract class AbstractDownloadService(DownloadConfiguration options)
{
    protected DownloadConfiguration Options { get; } = options;

    /// <summary>The state of the current (or last) download; kept after it ends so it can be resumed.</summary>
    public DownloadPackage Package { get; protected set; } = new();
}

/// <summary>
/// Downloads one file at a time with HttpClient. Failures and cancellation do not throw from the
/// DownloadFileTaskAsync calls: they end in <see cref="DownloadFileCompleted"/> with Error or
/// Cancelled set, and the returned task completes normally.
/// </summary>
public class DownloadService(DownloadConfiguration options) : AbstractDownloadService(options)
{
    private CancellationTokenSource? _cts;
    private TaskCompletionSource? _pause;
    private Task _running = Task.CompletedTask;
    private bool _started;

    public event EventHandler<DownloadStartedEventArgs>? DownloadStarted;
    public event EventHandler<DownloadProgressChangedEventArgs>? DownloadProgressChanged;
    public event EventHandler<AsyncCompletedEventArgs>? DownloadFileCompleted;

    /// <summary>True from the start of a download call until just before DownloadFileCompleted is raised.</summary>
    public bool IsBusy { get; private set; }

    /// <summary>Downloads into <paramref name="folder"/>, naming the file from Content-Disposition or the URL.</summary>
    public Task DownloadFileTaskAsync(string url, DirectoryInfo folder) => Start(url, null, folder);

    /// <summary>Downloads to <paramref name="fileName"/> (a path; relative paths are taken from the working directory).</summary>
    public Task DownloadFileTaskAsync(string url, string fileName) => Start(url, Path.GetFullPath(fileName), null);

    /// <summary>Continues a saved package from the bytes already in its file, over the same byte range.</summary>
    public Task DownloadFileTaskAsync(DownloadPackage package, CancellationToken cancellationToken)
    {
        EnsureIdle();
        Package = package;
        return _running = Run(null, cancellationToken);
    }

    /// <summary>Holds the transfer after the current block until it is cancelled (see CancelTaskAsync).</summary>
    public void Pause()
    {
        if (!IsBusy) return;
        _pause ??= new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Package.Status = DownloadStatus.Paused;
    }

    /// <summary>Cancels the running download and waits until it has ended and raised DownloadFileCompleted.</summary>
    public async Task CancelTaskAsync()
    {
        _cts?.Cancel();
        try { await _running.ConfigureAwait(false); }
        catch { /* a handler's exception belongs to whoever awaits the download itself */ }
    }

    /// <summary>
    /// Cancels anything still running and drops the pause and cancellation state so the service can
    /// start again. <see cref="AbstractDownloadService.Package"/> and the bytes on disk are kept.
    /// </summary>
    public Task Clear()
    {
        var cts = _cts;
        _cts = null;
        _pause = null;
        cts?.Cancel();
        cts?.Dispose();
        return Task.CompletedTask;
    }

    private void EnsureIdle()
    {
        if (IsBusy) throw new InvalidOperationException("A download is already running on this service.");
    }

    private Task Start(string url, string? fileName, DirectoryInfo? folder)
    {
        EnsureIdle();
        // The package object is reset in place, not replaced: a derived service may have put its own
        // package type there, carrying its own data.
        var range = Options.RangeDownload;
        var end = range && Options.RangeHigh > 0 && Options.RangeHigh >= Options.RangeLow ? Options.RangeHigh : -1;
        Package.Urls = [url];
        Package.FileName = fileName ?? "";
        Package.TotalFileSize = -1;
        Package.ReceivedBytesSize = 0;
        Package.IsSaveComplete = false;
        Package.Chunks = [new Chunk { Start = range ? Math.Max(0, Options.RangeLow) : 0, End = end }];
        return _running = Run(folder, CancellationToken.None);
    }

    private async Task Run(DirectoryInfo? folder, CancellationToken external)
    {
        IsBusy = true;
        _started = false;
        _cts?.Dispose();
        _cts = CancellationTokenSource.CreateLinkedTokenSource(external);
        var ct = _cts.Token;
        var pkg = Package;
        pkg.Status = DownloadStatus.Running;
        pkg.IsSaveComplete = false;
        Exception? error = null;
        try
        {
            await Task.Yield(); // the caller gets its task back before any network work starts
            for (var attempt = 0; ; attempt++)
            {
                try { await Transfer(pkg, folder, ct).ConfigureAwait(false); break; }
                catch (Exception) when (!ct.IsCancellationRequested && attempt < Options.MaxTryAgainOnFailure)
                {
                    await Task.Delay(Math.Min(500 * (attempt + 1), 5000), ct).ConfigureAwait(false);
                }
            }
        }
        catch (Exception ex)
        {
            error = ex is OperationCanceledException && !ct.IsCancellationRequested
                ? new TimeoutException($"No data within {Options.Timeout} ms.", ex)
                : ex;
        }

        var cancelled = error is not null && ct.IsCancellationRequested;
        if (cancelled)
        {
            error = null;
            pkg.Status = DownloadStatus.Stopped;
        }
        else if (error is not null)
        {
            pkg.Status = DownloadStatus.Failed;
            if (Options.ClearPackageOnCompletionWithFailure)
            {
                try { if (File.Exists(pkg.FileName)) File.Delete(pkg.FileName); } catch (IOException) { } catch (UnauthorizedAccessException) { }
                pkg.ReceivedBytesSize = 0;
                foreach (var c in pkg.Chunks) c.Position = 0;
            }
        }
        else
        {
            pkg.Status = DownloadStatus.Completed;
            pkg.IsSaveComplete = true;
        }

        _pause = null;
        IsBusy = false;
        DownloadFileCompleted?.Invoke(this, new AsyncCompletedEventArgs(error, cancelled, pkg));
    }

    private async Task Transfer(DownloadPackage pkg, DirectoryInfo? folder, CancellationToken ct)
    {
        var url = pkg.Urls.FirstOrDefault() ?? throw new InvalidOperationException("The package has no URL.");
        if (pkg.Chunks.Length == 0) pkg.Chunks = [new Chunk()];
        var chunk = pkg.Chunks[0];

        // Resume from what is really on disk: never more than the file holds.
        pkg.ReceivedBytesSize = pkg.FileName.Length > 0 && File.Exists(pkg.FileName)
            ? Math.Min(pkg.ReceivedBytesSize, new FileInfo(pkg.FileName).Length)
            : 0;
        var offset = chunk.Start + pkg.ReceivedBytesSize;

        var rc = Options.RequestConfiguration;
        using var http = new HttpClient(new SocketsHttpHandler
        {
            CookieContainer = rc.CookieContainer ?? new CookieContainer(),
            Credentials = rc.UseDefaultCredentials ? CredentialCache.DefaultCredentials : null,
            AutomaticDecompression = DecompressionMethods.None,
        }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        using var request = new HttpRequestMessage(HttpMethod.Get, url)
        {
            Version = rc.ProtocolVersion,
            VersionPolicy = HttpVersionPolicy.RequestVersionOrLower,
        };
        if (offset > 0 || chunk.End >= 0) request.Headers.Range = new RangeHeaderValue(offset, chunk.End >= 0 ? chunk.End : null);
        request.Headers.ConnectionClose = !rc.KeepAlive;
        if (rc.Accept is not null) request.Headers.TryAddWithoutValidation("Accept", rc.Accept);
        if (rc.UserAgent is not null) request.Headers.TryAddWithoutValidation("User-Agent", rc.UserAgent);
        foreach (string key in rc.Headers) request.Headers.TryAddWithoutValidation(key, rc.Headers[key]);

        using var timer = CancellationTokenSource.CreateLinkedTokenSource(ct);
        using var response = await Timed(t => http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, t), timer).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();

        // A server that ignores Range answers 200 with the whole file: skip up to the offset ourselves.
        var partial = response.StatusCode == HttpStatusCode.PartialContent;
        var headers = response.Content.Headers;
        long? fileLength = partial ? headers.ContentRange?.Length : headers.ContentLength;
        var last = chunk.End >= 0 ? chunk.End : -1L; // inclusive absolute offset of the last byte wanted
        if (fileLength is long len) last = last >= 0 ? Math.Min(last, len - 1) : len - 1;
        else if (last < 0 && partial && headers.ContentLength is long cl) last = offset + cl - 1;
        pkg.TotalFileSize = chunk.Length = last >= 0 ? last - chunk.Start + 1 : -1;

        if (pkg.FileName.Length == 0) pkg.FileName = PickFileName(response, folder);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pkg.FileName))!);

        await using var file = new FileStream(pkg.FileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read, 1 << 16, useAsync: true);
        if (pkg.ReceivedBytesSize == 0)
        {
            file.SetLength(0);
            if (Options.ReserveStorageSpaceBeforeStartingDownload && pkg.TotalFileSize > 0) file.SetLength(pkg.TotalFileSize);
        }
        file.Position = pkg.ReceivedBytesSize;

        if (!_started)
        {
            _started = true;
            DownloadStarted?.Invoke(this, new DownloadStartedEventArgs());
        }

        await using var body = await response.Content.ReadAsStreamAsync(ct).ConfigureAwait(false);
        var buffer = new byte[Math.Max(1024, Options.BufferBlockSize)];
        for (var skip = partial ? 0 : offset; skip > 0;)
        {
            var n = await Timed(t => body.ReadAsync(buffer.AsMemory(0, (int)Math.Min(buffer.Length, skip)), t).AsTask(), timer).ConfigureAwait(false);
            if (n == 0) throw new IOException("The response ended before the resume offset.");
            skip -= n;
        }

        var clock = Stopwatch.StartNew();
        long sent = 0;
        while (last < 0 || chunk.Start + pkg.ReceivedBytesSize <= last)
        {
            if (_pause is { } pause)
            {
                await pause.Task.WaitAsync(ct).ConfigureAwait(false);
                clock.Restart();
                sent = 0;
            }

            var want = last < 0 ? buffer.Length : (int)Math.Min(buffer.Length, last - (chunk.Start + pkg.ReceivedBytesSize) + 1);
            var n = await Timed(t => body.ReadAsync(buffer.AsMemory(0, want), t).AsTask(), timer).ConfigureAwait(false);
            if (n == 0)
            {
                if (last < 0) break;
                throw new IOException("The connection closed before the download was complete.");
            }

            // Not cancellable, so ReceivedBytesSize always matches what reached the file.
            await file.WriteAsync(buffer.AsMemory(0, n), CancellationToken.None).ConfigureAwait(false);
            pkg.ReceivedBytesSize += n;
            chunk.Position = pkg.ReceivedBytesSize;
            DownloadProgressChanged?.Invoke(this, new DownloadProgressChangedEventArgs(pkg.ReceivedBytesSize, pkg.TotalFileSize));

            if (Options.MaximumBytesPerSecond > 0)
            {
                sent += n;
                var wait = TimeSpan.FromSeconds((double)sent / Options.MaximumBytesPerSecond) - clock.Elapsed;
                if (wait > TimeSpan.Zero) await Task.Delay(wait, ct).ConfigureAwait(false);
            }
        }

        if (last < 0) pkg.TotalFileSize = chunk.Length = pkg.ReceivedBytesSize;
        file.SetLength(pkg.ReceivedBytesSize);
    }

    /// <summary>Runs one network step under the per-block timeout (Options.Timeout).</summary>
    private async Task<T> Timed<T>(Func<CancellationToken, Task<T>> step, CancellationTokenSource timer)
    {
        if (Options.Timeout > 0) timer.CancelAfter(Options.Timeout);
        try { return await step(timer.Token).ConfigureAwait(false); }
        finally { timer.CancelAfter(System.Threading.Timeout.Infinite); }
    }

    private static string PickFileName(HttpResponseMessage response, DirectoryInfo? folder)
    {
        var disposition = response.Content.Headers.ContentDisposition;
        var name = (disposition?.FileNameStar ?? disposition?.FileName)?.Trim('"');
        if (string.IsNullOrWhiteSpace(name))
            name = Uri.UnescapeDataString(Path.GetFileName((response.RequestMessage?.RequestUri)?.AbsolutePath ?? ""));
        name = Path.GetFileName(name);
        if (string.IsNullOrWhiteSpace(name)) name = "download";
        return Path.Combine((folder ?? new DirectoryInfo(Environment.CurrentDirectory)).FullName, name);
    }
}
