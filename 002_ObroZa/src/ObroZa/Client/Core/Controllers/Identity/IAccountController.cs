/*
 * Defines the client contract for account operations: serial-key registration checks, device
 * registration and deregistration, sign-up and profile updates. Each call returns a DTO or
 * ServiceResponse asynchronously, and only Register accepts a cancellation token.
 */
using ObroZa.Shared.Dtos;
using Serenity.Services;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Controllers.Identity
{
    public partial interface IAccountController : IAppController
    {
        Task<SerialkeyRegisterDto> CheckSerialKeyIsRegistered(SerialkeyRegisterDto serialkeyRegister);
        Task<ServiceResponse> Register(Shared.Dtos.Identity.SignUpRequest body, CancellationToken cancellationToken);
        Task<SerialkeyDeregisterDto> DeregisterDevice(SerialkeyDeregisterDto serialkeyDeregister);
        Task<SerialkeyRegisterDto> RegisterDevice(SerialkeyRegisterDto serialkeyRegister);
        Task<UpdateProfileResponseDto> UpdateProfile(UpdateProfileRequestDto updateProfileRequest);
    }
}
