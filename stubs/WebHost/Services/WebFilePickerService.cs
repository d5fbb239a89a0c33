// Stand-in for 003's WindowsFilePickerService: a web host cannot open a native file dialog, so every
// "pick" is taken from one local folder (the host's files folder) instead of asking the user.
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Files;

namespace ObroZa.WebHost.Services;

public class WebFilePickerService(string folder) : IFilePickerService
{
    private string Folder => Directory.CreateDirectory(folder).FullName;

    /// <summary>
    /// The newest file in the folder that matches filter, or null when none does. filter may be a
    /// dialog filter ("Rio files (*.rio)|*.rio|All files (*.*)|*.*"); its "*.ext" patterns are used,
    /// and a filter with none of them (or "*.*", or empty) matches any file.
    /// </summary>
    public Task<FileDto> GetFileAsync(string title = "", string filter = "")
    {
        var extensions = Extensions(filter);
        var newest = new DirectoryInfo(Folder).EnumerateFiles()
            .Where(f => extensions is null || extensions.Contains(f.Extension))
            .OrderByDescending(f => f.LastWriteTimeUtc)
            .FirstOrDefault();
        return Task.FromResult(newest is null ? null! : ToDto(newest, 0));
    }

    /// <summary>All media files directly in the folder (the extensions 003 accepts).</summary>
    public Task<List<FileDto>> GetFilesAsync() => GetFilesFromFolderAsync(Recursive: false);

    public Task<List<FileDto>> GetFilesFromFolderAsync(bool Recursive = true, int MaxFiles = 9999)
    {
        var files = new DirectoryInfo(Folder)
            .EnumerateFiles("*", Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
            .Where(f => AppConstants.AllowedMediaExtensions.Contains(f.Extension))
            .OrderBy(f => f.FullName, StringComparer.Ordinal)
            .Take(MaxFiles)
            .Select(ToDto)
            .ToList();
        return Task.FromResult(files);
    }

    public Task<string> GetFolderAsync() => Task.FromResult(Folder);

    /// <summary>There is no local PDF viewer to start; a missing file is ignored, as 003 does.</summary>
    public Task OpenLocalPdf(string filePath) => Task.CompletedTask;

    /// <summary>The extensions (".rio") named by the filter's "*.ext" patterns; null for any file.</summary>
    private static HashSet<string>? Extensions(string? filter)
    {
        var parts = (filter ?? "").Split('|');
        // In a dialog filter every second part holds the patterns; otherwise the whole text does.
        var patterns = (parts.Length > 1 ? parts.Where((_, i) => i % 2 == 1) : parts)
            .SelectMany(p => p.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            .Where(p => p.StartsWith("*."))
            .ToList();
        if (patterns.Count == 0 || patterns.Contains("*.*")) return null;
        return patterns.Select(p => p[1..]).ToHashSet(StringComparer.OrdinalIgnoreCase);
    }

    private static FileDto ToDto(FileInfo file, int index) => new(index, file.FullName, file.Length) { FileInfo = file };
}
