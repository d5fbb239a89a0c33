/*
 * Groups the product, content and retrieval data, file path and options used to show one page.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared.Dtos.PageDtos
{
    public class ShowPageRequest
    {
        public EvtaBexDto Product { get; set; }
        public RioContentDto Content { get; set; }
        public ProductRetriveDto ProductRetrive { get; set; }
        public string FilePath { get; set; }
        public bool? IsSSAllowed { get; set; }
        /// <summary>
        /// Typed as object, so any value can be assigned.
        /// </summary>
        public object TrackingService { get; set; }
    }
}
