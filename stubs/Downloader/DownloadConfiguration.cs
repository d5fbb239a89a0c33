// Stand-in for the Downloader package (not served here): the download settings the project sets.
using System.Net;

namespace Downloader;

/// <summary>
/// Settings for a <see cref="DownloadService"/>. The stand-in downloads over one connection, so
/// ChunkCount, ParallelDownload, ParallelCount, MaximumMemoryBufferBytes and MinimumSizeOfChunking
/// are accepted and kept but change nothing.
/// </summary>
public class DownloadConfiguration
{
    /// <summary>Bytes read from the response per block (at least 1024 are used).</summary>
    public int BufferBlockSize { get; set; } = 8000;
    public int ChunkCount { get; set; } = 1;
    /// <summary>How many times a failed transfer is retried, each retry continuing from the bytes already written.</summary>
    public int MaxTryAgainOnFailure { get; set; }
    /// <summary>Speed limit in bytes per second; 0 means unlimited.</summary>
    public long MaximumBytesPerSecond { get; set; }
    public long MaximumMemoryBufferBytes { get; set; }
    public bool ParallelDownload { get; set; }
    public int ParallelCount { get; set; }
    /// <summary>Milliseconds allowed for the response headers and for each block read; 0 means no limit.</summary>
    public int Timeout { get; set; } = 1000;
    /// <summary>Download only bytes RangeLow..RangeHigh (inclusive) of the file; RangeHigh &lt;= 0 or below RangeLow means "to the end".</summary>
    public bool RangeDownload { get; set; }
    public long RangeLow { get; set; }
    public long RangeHigh { get; set; }
    /// <summary>After a failed (not cancelled) download, delete the partial file and reset the package's received bytes.</summary>
    public bool ClearPackageOnCompletionWithFailure { get; set; }
    public long MinimumSizeOfChunking { get; set; }
    /// <summary>Size the file to the full download length before the first byte is written.</summary>
    public bool ReserveStorageSpaceBeforeStartingDownload { get; set; }
    public RequestConfiguration RequestConfiguration { get; } = new();
}

/// <summary>How each HTTP request is made.</summary>
public class RequestConfiguration
{
    public string? Accept { get; set; }
    public CookieContainer? CookieContainer { get; set; }
    /// <summary>Extra headers added to every request.</summary>
    public WebHeaderCollection Headers { get; set; } = new();
    public bool KeepAlive { get; set; } = true;
    public Version ProtocolVersion { get; set; } = HttpVersion.Version11;
    public bool UseDefaultCredentials { get; set; }
    public string? UserAgent { get; set; }
}
