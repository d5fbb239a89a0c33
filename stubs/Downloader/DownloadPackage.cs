// Stand-in for the Downloader package (not served here): the saved state of one download.
namespace Downloader;

public enum DownloadStatus { Created, Running, Stopped, Paused, Failed, Completed }

/// <summary>
/// What a download has done so far; hand it back to
/// <see cref="DownloadService.DownloadFileTaskAsync(DownloadPackage, CancellationToken)"/> to
/// continue from the bytes already written. Plain settable properties, so it survives a JSON round
/// trip (the project copies it to and from its DownloadPackageDto by property name).
/// </summary>
public class DownloadPackage
{
    public string[] Urls { get; set; } = [];
    /// <summary>Full path of the file being written.</summary>
    public string FileName { get; set; } = "";
    /// <summary>Bytes this download will write in all (the range length for a range download); -1 while unknown.</summary>
    public long TotalFileSize { get; set; } = -1;
    /// <summary>Bytes written to <see cref="FileName"/> so far.</summary>
    public long ReceivedBytesSize { get; set; }
    public DownloadStatus Status { get; set; } = DownloadStatus.Created;
    public bool IsSaveComplete { get; set; }
    /// <summary>The byte range being fetched; the stand-in always uses a single chunk.</summary>
    public Chunk[] Chunks { get; set; } = [];
}

/// <summary>One byte range of the remote file: Start..End inclusive (End -1: to the end of the file).</summary>
public class Chunk
{
    public string Id { get; set; } = Guid.NewGuid().ToString("N");
    public long Start { get; set; }
    public long End { get; set; } = -1;
    /// <summary>Bytes of this chunk already written.</summary>
    public long Position { get; set; }
    /// <summary>Bytes in this chunk; -1 while unknown.</summary>
    public long Length { get; set; } = -1;
}
