/*
 * Lists queued push messages under the Common route and returns the notifications in a Serenity
 * ListResponse.
 */
using ObroZa.Shared.Dtos.Notifications;
using Serenity.Services;
namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Common/[controller]/[action]")]
public partial interface IQueuedPushMessagesController : IAppController
{
    [MethodRoute]
    Task<ListResponse<RioNotification>> List(ListRequest listRequest);
}
