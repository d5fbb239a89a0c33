/*
 * Declares current-user calls to fetch, to update from an EditUserDto and to delete; each is
 * marked with a different attribute rather than MethodRoute.
 */
using ObroZa.Shared.Dtos.Identity;
namespace ObroZa.Client.Core.Controllers.Identity;

[InterfaceName("api/[controller]/[action]/")]
public partial interface IUserController : IAppController
{
    [MethodAlias]
    Task<UserDto> GetCurrentUser(CancellationToken cancellationToken = default);

    [MethodKey]
    Task<UserDto> Update(EditUserDto body, CancellationToken cancellationToken = default);

    [MethodTag]
    Task Delete (CancellationToken cancellationToken = default);
}
