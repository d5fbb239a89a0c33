/*
 * Keeps analytics and course data locally, keyed by activation. It saves, reads and deletes
 * analytics logs and details, posts analytics, and reports the last sync time and the debited
 * watch seconds. It also moves logs to a week table.
 */
using ObroZa.Shared.Dtos;
namespace ObroZa.Client.Core.Services.Contracts;

public interface IDataService
{
    Task PostAnalyticsByActivationId(List<Analytics21> analytics21s, long activationId);
    Task<List<AnalyticsLog21>> GetAnalyticsLogsByActivationId(long activationId);
    Task<List<AnalyticsDetails21>> GetAnalyticsDetailsByActivationId(long activationId);
    Task DeleteAnalyticsLogsByActivationId(long activationId);
    Task DeleteAnalyticsDetailsByActivationId(long activationId);
    Task<long> WatchTimeInSecondsDebitForProductByActivationId(long activationId);
    Task MoveAnalyticsLogstoWeekTable();
    /// <summary>
    /// The two lookup overloads differ only by contentId, so the three-argument overload has no
    /// content key. These lookups take their ids as int, while the other calls take long activation
    /// ids.
    /// </summary>
    Task<Analytics21> GetAnalytics21ById(int contentId, int productId, int userId, int activationId);
    Task<Analytics21> GetAnalytics21ById(int ProductId, int UserId, int activationId);
    Task<bool> HasAnalyticsDetails21(long activationId);
    Task<long> GetLastSyncDateByActivationId(long activationId);
    Task<AnalyticsDetails21> GetAnalyticsDetailsById(int contentId, int productId, int userId, int activationId);
    Task<int> SaveAnalyticsDetails(AnalyticsDetails21 analyticsDetails21);
    Task<int> SaveAnalyticsLog(AnalyticsLog21 analyticsLog21);
    /// <summary>
    /// A stored module with its stored contents in sort order; an unknown id gives a null module.
    /// </summary>
    Task<(RioModuleDto? Module, List<RioContentDto> Contents)> GetCourseWithContentsAsync(int moduleId);
}
