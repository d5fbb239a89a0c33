/*
 * Declares device record calls under the Workspace route; only the two-argument Create sends data
 * and returns a result.
 */
using ObroZa.Shared.Dtos;
using Serenity.Services;
namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Workspace/[controller]/[action]")]
public partial interface IDeviceDetailsController : IAppController
{
    [MethodRoute]
    Task List();

    [MethodRoute]
    Task Create();

    [MethodRoute]
    Task Update();

    [MethodRoute]
    Task<EntityObjectDto<WithinDevice>> Create(Device1 device,string token);
}
