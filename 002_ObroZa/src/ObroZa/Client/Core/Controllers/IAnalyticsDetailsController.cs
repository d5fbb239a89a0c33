/*
 * Sends a batch of analytics detail records with a token passed by the caller, and answers with a
 * success flag.
 */
using ObroZa.Shared.Dtos;
namespace ObroZa.Client.Core.Controllers;

[InterfaceName("/Api/Services/BI/[controller]/[action]")]
public partial interface IAnalyticsDetailsController : IAppController
{
    [MethodRoute]
    Task<bool> InsertBulkAnalytics2(string token, List<AnalyticsDetails21> analyticsDetails);
}
