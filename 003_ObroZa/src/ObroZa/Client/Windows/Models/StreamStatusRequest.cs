/*
 * Holds the one stream identifier sent when asking for a stream's status.
 */
namespace ObroZa.Client.Windows.Models
{
    public class StreamStatusRequest
    {
        public string StreamId { get; set; }
    }
}
