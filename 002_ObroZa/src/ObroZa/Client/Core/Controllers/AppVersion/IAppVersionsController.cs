/*
 * Lists minimum supported app versions by sending a Serenity ListRequest and receiving a
 * ListResponse under the Workspace route.
 */
using ObroZa.Shared.Dtos;

using Serenity.Services;

namespace ObroZa.Client.Core.Controllers.AppVersion;

[InterfaceName("/Api/Services/Workspace/[controller]/[action]")]
public partial interface IAppVersionsController : IAppController
{
    [MethodRoute]
    Task<ListResponse<MinSupportVersion>> List(ListRequest request);
}
