/*
 * Carries stream status text, an optional host-joined flag and a separate lowercase status field.
 */
namespace ObroZa.Client.Windows.Models
{
    public class StreamStatusResponse
    {
        public string StreamStatus { get; set; }
        public bool? IsHostJoined { get; set; }
        public string status { get; set; }
    }
}
