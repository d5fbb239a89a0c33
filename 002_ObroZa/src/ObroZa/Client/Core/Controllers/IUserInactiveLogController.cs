/*
 * Creates a user inactivity log entry from a Serenity SaveRequest and returns a typed response
 * DTO.
 */
using ObroZa.Shared.Dtos;

using Serenity.Services;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Workspace/[controller]/[action]")]
public partial interface IUserInactiveLogController : IAppController
{
    [MethodRoute]
    Task<UserInactiveLogResponseDto> Create(SaveRequest<UserInactiveLogRequestDto> request);
}
