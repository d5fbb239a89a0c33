/*
 * Static lists shared across the download code: active handlers, packages, content lists by key,
 * and finished (productId, contentId) pairs.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Utils
{
    public static class Holder
    {
        public static bool WindowClosed { get; set; }
        public static List<Tuple<int, int?>> CompletedDownloads { get; set; } = []; // item1: productId, item2: contentId
        public static List<CustomDownloadService.CustomDownloadPackage> PackageList { get; set; } = [];
        /// <summary>
        /// A handler whose download completes removes itself from this list and then adds its pair
        /// to CompletedDownloads.
        /// </summary>
        public static List<DownloadHandler> DownloadList { get; set; } = [];
        public static Dictionary<int, List<RioContentDto>?> DownloadingContents { get; set; } = [];

        /// <summary>
        /// Clears all recorded pairs.
        /// </summary>
        public static void MarkCompletedDownloads()
        {
            CompletedDownloads.Clear();
        }
    }
}
