/*
 * Lets the user pick one file, several files, the files of a folder or a folder, and opens a local
 * PDF by its path.
 */
using ObroZa.Shared.Dtos.Files;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IFilePickerService
{
    Task<FileDto> GetFileAsync(string title = "",string filter = "");
    Task<List<FileDto>> GetFilesAsync();
    Task<List<FileDto>> GetFilesFromFolderAsync(bool Recursive = true,int MaxFiles = 9999);
    Task<string> GetFolderAsync();
    Task OpenLocalPdf(string filePath);
}
