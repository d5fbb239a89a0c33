/*
 * Describes a download as a package of source URLs and a target file name, split into Chunk
 * entries that each cover a byte range with its own retry and timeout settings. Every field is
 * nullable, so an unset value stays null rather than zero or false. A Chunk links back to its
 * package when its DownloadPackageId matches the package's Id.
 */
using System.Collections.Generic;

namespace ObroZa.Shared.Dtos.Download
{
    public class DownloadPackageDto
    {
        public int? Id { get; set; }

        public bool? IsSaving { get; set; }

        public bool? IsSaveComplete { get; set; }

        public double? SaveProgress { get; set; }

        public int? Status { get; set; }

        public List<string> Urls { get; set; }

        /// <summary>
        /// Sizes, offsets and lengths here are int, so none can go past int.MaxValue, which is
        /// 2,147,483,647 bytes.
        /// </summary>
        public int? TotalFileSize { get; set; }

        public string FileName { get; set; }

        public List<Chunk> Chunks { get; set; }

        public int? ReceivedBytesSize { get; set; }

        public bool? IsSupportDownloadInRange { get; set; }

        public bool? InMemoryStream { get; set; }
    }

    public class Chunk
    {
        public string Id { get;set;}
        public int? Start { get;set;}
        public int? End { get;set;}
        public int? Position { get; set; }
        public int? MaxTryAgainOnFailover { get; set; }
        public int? Timeout { get; set; }
        public int? FailoverCount { get; set; }
        public int? Length { get; set; }
        public int? EmptyLength { get; set; }
        public bool? CanWrite { get; set; }
        public int? DownloadPackageId { get; set; }
   }
}
