/*
 * Holds the stream, token, type and room strings of a token reply, with expireDate kept as a plain
 * int.
 */
namespace ObroZa.Client.Windows.Models
{
    public class TokenResponse
    {
        public string streamId { get; set; }
        public string tokenId { get; set; }
        public string type { get; set; }
        public string roomId { get; set; }
        public int expireDate { get; set; }
    }
}
