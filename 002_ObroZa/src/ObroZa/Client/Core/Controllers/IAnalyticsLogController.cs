/*
 * Sends a batch of analytics log records with a token passed by the caller, and answers with a
 * success flag.
 */
using ObroZa.Shared.Dtos;
namespace ObroZa.Client.Core.Controllers;

[InterfaceName("/Api/Services/BI/[controller]/[action]")]
public partial interface IAnalyticsLogController : IAppController
{
    [MethodRoute]
    Task<bool> InsertBulkAnalytics2(string token, List<AnalyticsLog21> analyticsLogs);
}
