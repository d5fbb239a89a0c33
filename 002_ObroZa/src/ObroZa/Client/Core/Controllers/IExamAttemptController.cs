/*
 * Declares exam attempt calls under the Assessment route: listing the attempts for an activation,
 * changing the status of one attempt, and a bulk update.
 */
using Serenity.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Dtos.Notifications;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Assessment/[controller]/[action]")]
public partial interface IExamAttemptController : IAppController
{
    [MethodRoute]
    Task<ListResponse<ExamAttemptsDto>> List(ActivationListDto activationListDto);

    [MethodRoute]
    Task Retrieve();

    [MethodRoute]
    Task Update();

    /// <summary>
    /// Only the attempt id is sent, and the outcome comes back as an ExamSyncResponse.
    /// </summary>
    [MethodRoute]
    Task<ExamSyncResponse> ChangeStatus(int ExamAttemptId);

    [MethodRoute]
    Task<ExamSyncResponse> BulkUpdate();
}
