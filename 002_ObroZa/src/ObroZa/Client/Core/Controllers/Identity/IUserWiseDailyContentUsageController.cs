/*
 * Lists a user's daily content usage under the BI route, sending a request DTO and receiving a
 * response DTO.
 */
using ObroZa.Shared.Dtos.Content;

using Serenity.Services;

namespace ObroZa.Client.Core.Controllers.Identity;

[InterfaceName("Api/Services/BI/[controller]/[action]")]
public partial interface IUserWiseDailyContentUsageController : IAppController
{
    [MethodRoute]
    Task<UserWiseDailyContentUsageResponseDto> List(UserWiseDailyContentUsageRequestDto userWiseDailyContentUsageRequest);
}
