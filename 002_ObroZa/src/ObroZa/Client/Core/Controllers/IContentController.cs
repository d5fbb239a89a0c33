/*
 * Posts a Vod object to the Retrieve2 action and gets a string back.
 */
using ObroZa.Shared.Dtos.Content;
using Serenity.Services;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Workspace/[controller]/[action]")]
public partial interface IContentController : IAppController
{
    [MethodRoute]
    Task<string> Retrieve2(Vod vod);
}
