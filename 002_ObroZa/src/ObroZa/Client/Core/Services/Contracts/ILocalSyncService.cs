/*
 * Stores the analytics of an activation, and posts its logs and details with a sync id.
 */
namespace ObroZa.Client.Core.Services.Contracts;

public interface ILocalSyncService
{
    Task GetAndStoreAnalytics21ByActivationId(int activationId);
    Task PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(Guid syncId,int activationId);
}
