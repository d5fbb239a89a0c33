/*
 * Shows Windows Forms dialogs that let the user pick one file, several files, a folder, or every
 * matching file inside a folder, and wraps each chosen path in a FileDto. The multi-file and
 * folder-scan paths keep only paths whose extension appears in
 * AppConstants.AllowedMediaExtensions. The single-file picker opens in a folder read from the
 * storage service, or in My Documents when none is stored. A cancelled dialog yields an empty
 * result rather than null. A separate method hands an existing file to the operating system's
 * default handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Files;
using ObroZa.Shared.Services.Contracts;
namespace ObroZa.Client.Windows.Services;

public partial class WindowsFilePickerService : IFilePickerService
{

    /// <summary>
    /// Filled by the AutoInject attribute; it is read only by GetFileAsync to find the folder the
    /// open dialog starts in.
    /// </summary>
    [AutoInject] IStorageService storageService;
    /// <summary>
    /// The filter holds description|pattern pairs joined by '|', so the default offers two entries.
    /// On cancel the returned FileDto has an empty FilePath.
    /// </summary>
    public async Task<FileDto> GetFileAsync(string title = "Choose Rio File", string filter = "Rio Files (*.riox;*.rios)|*.riox;*.rios|All files (*.*)|*.*")
    {
        var result = new FileDto();
        try
        {
            var libraryFolderPath = await storageService.GetItem(ConstantStrings.PreviousFolderName);
            string lastDir;
            if(libraryFolderPath is not null)
            {
                lastDir = libraryFolderPath;                
            }
            else
            {
                lastDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            var openFileDialog = new OpenFileDialog
            {
                Multiselect = false,
                InitialDirectory = lastDir,

                Filter = filter,
                Title = title,
            };

            // The dialog after this delay is modal and blocks the calling thread until the user
            // closes it.
            await Task.Delay(1);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                result.FilePath = openFileDialog.FileName;
                return result;
            }
            else
            {
                result.FilePath = "";
                return result;
            }
        }
        catch (Exception)
        {
            throw;
        }
    }
    public async Task<List<FileDto>>GetFilesAsync()
    {
        var result = new List<FileDto>();
        string[] filenames;
        var openFileDialog = new OpenFileDialog
        {
            Multiselect = true,
        };

        // Cancelling returns the empty list before any filtering happens.
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            filenames = openFileDialog.FileNames;
        }
        else
        {
            return result;
        }
        // Path.GetExtension keeps the leading dot and the original case, and Equals compares
        // exactly, so "clip.MP4" gives ".MP4" and is kept only if that exact string is in the
        // list.
        var alowedFiles = filenames
            .Select(f => new { path = f, ext = Path.GetExtension(f) })
            .Where(f => f.ext is not null && AppConstants.AllowedMediaExtensions.Any(e => e.Equals(f.ext)))
            .Select(f => f.path)
            .ToList();
        foreach (string? item in alowedFiles)
        {
            result.Add(new FileDto
            {
                FilePath = item
            });
        }
        await Task.Delay(1);
        return result;
    }
    /// <summary>
    /// MaxFiles limits how many allowed files are returned, not how many are scanned.
    /// </summary>
    public async Task<List<FileDto>>GetFilesFromFolderAsync(bool Recursive = true,int MaxFiles = 9999)
    {
        var result = new List<FileDto>();
        try
        {
            var dialog = new FolderBrowserDialog();
            string[] filenames;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                await Task.Delay(1);
            // AttributesToSkip = 0 lets hidden and system files through, which EnumerationOptions
            // otherwise skips. MatchType.Win32 lets "*.*" also match names that have no dot.
            if (Recursive)
            {
                // Every subfolder is walked; an unreadable subfolder is skipped so the rest of
                // the scan still returns its files.
                filenames = Directory.GetFiles(dialog.SelectedPath, "*.*", new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true, AttributesToSkip = 0, MatchType = MatchType.Win32 });
                // GetFiles returns the whole array first, and Take runs after the filter. For
                // example, MaxFiles = 3 with ten allowed files returns the first three in
                // enumeration order.
                var alowedFiles = filenames
                       .Select(f => new { path = f, ext = Path.GetExtension(f) })
                       .Where(f => f.ext is not null && AppConstants.AllowedMediaExtensions.Any(e => e.Equals(f.ext)))
                       .Select(f => f.path)
                       .Take(MaxFiles)
                       .ToList();
                foreach (string? item in alowedFiles)
                {
                    result.Add(new FileDto
                    {
                        FilePath = item
                    });
                }
            }
            else
            {
                // Only the selected folder is listed. Any I/O or access exception reaches the
                // caller through the rethrowing catch.
                filenames = Directory.GetFiles(dialog.SelectedPath, "*.*", SearchOption.TopDirectoryOnly);
                var alowedFiles = filenames
                       .Select(f => new { path = f, ext = Path.GetExtension(f) })
                       .Where(f => f.ext is not null && AppConstants.AllowedMediaExtensions.Any(e => e.Equals(f.ext)))
                       .Select(f => f.path)
                       .Take(MaxFiles)
                       .ToList();
                foreach (string? item in alowedFiles)
                {
                    result.Add(new FileDto
                    {
                        FilePath = item
                    });
                }
            }
                return result;
            }
            else
            {
                return result;
            }

        }
        catch (Exception)
        {
            throw;
        }
    }
    
    
    /// <summary>
    /// The dialog result is captured before the delay, and a cancel returns string.Empty.
    /// </summary>
    public async Task<string> GetFolderAsync()
    {
        var dialog = new FolderBrowserDialog();
        var dialogResult = dialog.ShowDialog();
        await Task.Delay(1);
        
        if (dialogResult == DialogResult.OK)
        {
                return dialog.SelectedPath;
        }
        else
        {
           return string.Empty;
        }
    }

    /// <summary>
    /// Any existing file is opened with its default handler, whatever its extension. A missing path
    /// does nothing, and errors from starting the process are swallowed, so the caller gets no
    /// signal either way.
    /// </summary>
    public async Task OpenLocalPdf(string filePath)
    {
        try
        {
            if (File.Exists(filePath))
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();

                // Set the UseShellExecute property to true to use the default file handler
                p.StartInfo = new System.Diagnostics.ProcessStartInfo(filePath)
                {
                    UseShellExecute = true
                };

                // Start the process
                p.Start();
            }
        }
        catch (Exception)
        {
        }
    }
 

 
}
