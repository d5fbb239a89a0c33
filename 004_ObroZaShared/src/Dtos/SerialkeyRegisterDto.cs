/*
 * Device fields that form the base of SerialkeyRegisterRequest and UnblockRequest: channel, system
 * info, device type and device key.
 */
namespace ObroZa.Shared.Dtos
{
    public class SerialkeyRegisterDto
    {
        public int Channel { get; set; }
        public string SysInfo { get; set; }
        public string DeviceType { get; set; }
        public string DeviceKey { get; set; }
    }
}
