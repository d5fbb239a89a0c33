/*
 * Carries the serial key, device identifiers, public IP address and an authorization flag for a
 * deregistration request.
 */
namespace ObroZa.Shared.Dtos;
#nullable disable
public class SerialkeyDeregisterDto
{
    public string SerialKey { get; set; }
    public string SysInfo { get; set; }
    public string DeviceType { get; set; }
    public string DeviceKey { get; set; }
    public string PublicIpAddress { get; set; }
    public bool IsAuthorized { get; set; }
}
