/*
 * Starts a theory exam from a GotoexamRequestDto and returns the attempt list; its route has no
 * Api/Services prefix.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using Serenity.Services;
using System.Runtime.CompilerServices;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("/[controller]/[action]")]
public partial interface ISubscriberController : IAppController
{

    [MethodRoute]
    Task<ExamAttemptListDto> AddTheoryExam2(GotoexamRequestDto gotoexamRequest, CancellationToken cancellationToken = default);

}
