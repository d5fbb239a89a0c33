/*
 * Declares serial key and coupon activation, serial key registration and deregistration, and
 * device record calls; each takes the token as an explicit argument.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Dtos.WithinDevices;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IProductActivationService
{
    Task<int> ActivateSerialKey(SerialKeyActivationDto serialKeyActivation, string Token);
    Task<SerialKeyActivationResponseDto> ActivationResponse(ActivationRetriveDto activationRetrive, string token);
    Task<int> ActivateCouponCode(ActivateCouponCodeDto activateCouponCode, string token);
    Task<ActivateCouponCodeRetriveResponceDto> ActivateCouponCodeRetrive(ActivationRetriveDto activationRetrive, string token);
    /// <summary>
    /// RegisterSerialKey has two overloads, chosen by the request type: an UnblockRequest or a
    /// SerialkeyRegisterRequest. Both are answered with a WithinDeviceResponse.
    /// </summary>
    Task<WithinDeviceResponse> RegisterSerialKey(UnblockRequest serialkeyRegister, string token);
    Task<WithinDeviceResponse> RegisterSerialKey(SerialkeyRegisterRequest serialkeyRegister, string token);
    Task<SerialkeyDeregisterDto> UnRegisterSerialKey(SerialkeyDeregisterDto serialkeyDeregister, string token);
    /// <summary>
    /// Device fields are passed as a dictionary from name to value, and the result is an integer.
    /// </summary>
    Task<int> WithinDeviceUpdateCall1(string token, Dictionary<string, object> device);

    Task<EntityObjectDto<WithinDevice>> WithinDeviceCreateCall1(Device1 device,string token);
    Task<List<WithinDevice>> GetWithinDevices(int userId,string token);
    Task<SerialKeyDetailsResponse> GetSerialKeyDetails(string serialKey, string token);

}
