/*
 * Describes one file in a list by its path, size and state flags. Name, extension, formatted size
 * and media type are not stored but derived again from FilePath or FileSizeInBytes on each read.
 * The constructors set only index, path and size; every other property keeps its default, except
 * Checked, which starts true.
 */
using System.IO;
using ObroZa.Shared.Attributes;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Helpers;
using ObroZa.Shared.Resources;

namespace ObroZa.Shared.Dtos.Files;

[DtoResourceType(typeof(AppStrings))]
public class FileDto
{
    public FileDto()
    {
    }

    public FileDto(string filePath)
    {
        FilePath = filePath;
    }

    public FileDto(string filePath, long fileSizeInBytes)
    {
        FilePath = filePath;
        FileSizeInBytes = fileSizeInBytes;
    }

    public FileDto(int index, string filePath, long fileSizeInBytes)
    {
        Index = index;
        FilePath = filePath;
        FileSizeInBytes = fileSizeInBytes;
    }

    public FileInfo FileInfo { get; set; }

    public virtual int Index { get; set; }

    public bool Checked { get; set; } = true;

    public System.TimeSpan FileLength { get; set; }

    public long FileSizeInBytes { get; set; }
    /// <summary>
    /// Because this is computed on each read, it follows any later change to FileSizeInBytes.
    /// </summary>
    public string FormattedFileSize => FileSizeHelper.FormatFileSize(FileSizeInBytes);

    public string FilePath { get; set; }

    public string FileName => Path.GetFileName(FilePath);

    public string FileNameWithoutExtension => Path.GetFileNameWithoutExtension(FilePath);

    /// <summary>
    /// Lower-casing makes ".MP4" and ".mp4" compare equal; reading this needs a non-null FilePath,
    /// since a null path gives a null extension.
    /// </summary>
    public string Extension => Path.GetExtension(FilePath).ToLower();

    public MediaTypes FileType
    {
        get
        {
            var extName = Extension.ToLower();

            switch (extName)
            {
                case ".mp4":
                    return MediaTypes.Video;
                case ".mp3":
                    return MediaTypes.Audio;
                case ".pdf":
                    return MediaTypes.Pdf;
                case ".htm":
                case ".html":
                    return MediaTypes.Html;
            }

            // Only .mp4, .mp3, .pdf, .htm and .html map to a media type; any other extension, or
            // none, lands here.
            return MediaTypes.Unknown;
        }
    }

    public bool IsEncrypting { get; set; }
    public bool Encrypted { get; set; }

    public bool IsUploading { get; set; }

    public bool Uploaded { get; set; }



    public bool HasError { get; set; }

    public string ErrorMessage { get; set; }

    public string SuccessMessage { get; set; }

    public System.Guid ContentId { get; set; }

    public short Revision { get; set; }
}
