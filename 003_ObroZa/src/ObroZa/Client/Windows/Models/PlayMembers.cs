/*
 * Bundles a file path, product, content, retrieval data and user definition so they travel
 * together as one object.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Windows.Models
{
    public class PlayMembers
    {
        public string? filePath { get; set; }
        public EvtaBexDto? product { get; set; }
        public RioContentDto? content { get; set; }
        public ProductRetriveDto? productRetrive { get; set; }
        public UserDefinition userDefinition { get; set; }
    }
}
