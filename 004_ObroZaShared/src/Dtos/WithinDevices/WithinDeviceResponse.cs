using Serenity.Services;

namespace ObroZa.Shared.Dtos.WithinDevices;

/// <summary>
/// The answer to registering a serial key on this device: the key's record, authorized or not,
/// or the error the server reports.
/// </summary>
public class WithinDeviceResponse : ServiceResponse
{
    public SerialkeyDeregisterDto Entity { get; set; }
}
