/*
 * Declares parameterless Create and Update calls under the Workspace route; neither call takes
 * data or returns a value.
 */
using Serenity.Services;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Workspace/[controller]/[action]")]
public partial interface IConfUserLogController : IAppController
{
    [MethodRoute]
    Task Create();

    [MethodRoute]
    Task Update();
}
