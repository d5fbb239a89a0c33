/*
 * Subclasses the Downloader service so that its package also carries an optional integer Id.
 */
using Downloader;

namespace ObroZa.Client.Core.Utils
{
    public class CustomDownloadService : DownloadService
    {
        public CustomDownloadService(DownloadConfiguration downloadConfiguration) : base(downloadConfiguration)
        {
            // Swaps in the subclassed package so callers can cast Package and set Id on it.
            Package = new CustomDownloadPackage();
        }

        public class CustomDownloadPackage : DownloadPackage
        {
            public int? Id { get; set; }
        }
    }

}
