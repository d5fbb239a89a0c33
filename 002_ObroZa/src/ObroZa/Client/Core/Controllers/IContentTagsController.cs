/*
 * Declares parameterless Create and List calls under the Workspace route; neither returns a value.
 */
using Serenity.Services;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Workspace/[controller]/[action]")]
public partial interface IContentTagsController : IAppController
{
    [MethodRoute]
    Task Create();

    [MethodRoute]
    Task List();
}
