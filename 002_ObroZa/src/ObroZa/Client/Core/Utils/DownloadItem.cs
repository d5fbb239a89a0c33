/*
 * Mutable state for one download: its target, its URL, its status and progress as text, and which
 * control buttons to show.
 */
using ObroZa.Shared.Dtos;
using System.Net.NetworkInformation;

namespace ObroZa.Client.Core.Utils
{
    public class DownloadItem
    {

        public string Id { get; set; }
        /// <summary>
        /// Used as the target directory when FileName is blank.
        /// </summary>
        public string FolderPath { get; set; } = AppConstants.DownloadsFolder;
        public string FileName;
        public string FileType = "return file.AbsolutePath.Substring(file.AbsolutePath.LastIndexOf('.'));";
        public string Url;
        public string DownloadStatus;
        /// <summary>
        /// A whole-number percentage as text.
        /// </summary>
        public string DownloadProgress = "0";
        public bool StopButtonVisibility = true;
        public bool PauseButtonVisibility = true;
        public bool PlayButtonVisibility = false;

    }
}
