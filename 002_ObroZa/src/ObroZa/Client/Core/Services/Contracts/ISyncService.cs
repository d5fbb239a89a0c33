using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts;

public interface ISyncService
{
    Action<string[]> SendMessage { get; set; }
    /// <summary>
    /// Both post calls report success as a bool, so callers decide on retries.
    /// </summary>
    Task<bool> PostAnalyticsLog21(string token,List<AnalyticsLog21> analyticsLogs);
    Task<bool> PostAnalyticsDetails21(string token,List<AnalyticsDetails21> analyticsDetails);
    Task<List<Analytics21>> GetAnalytics21ByActivationId(int activationId, string token);
    Task GetAndStoreAnalytics21ByActivationId(int activationId);

    /// <summary>
    /// syncId ties together the log and detail posts of a single sync run.
    /// </summary>
    Task PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(Guid syncId, int activationId);
    Task SyncCurrentActiveProducts();
    /// <summary>
    /// Uploads the signed-in user's stored progress now, whatever the time of the last sync.
    /// </summary>
    Task SyncUserProgressAsync();
}
