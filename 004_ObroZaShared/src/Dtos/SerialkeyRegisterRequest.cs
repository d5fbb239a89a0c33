/*
 * Adds the serial key and public IP address to the inherited device fields.
 */
namespace ObroZa.Shared.Dtos
{
    public class SerialkeyRegisterRequest : SerialkeyRegisterDto
    {
        public string SerialKey { get; set; }
        public string PublicIpAddress { get; set; }

    }
}
