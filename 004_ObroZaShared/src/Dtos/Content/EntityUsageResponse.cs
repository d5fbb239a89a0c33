namespace ObroZa.Shared.Dtos.Content;

/// <summary>
/// A day's usage of one content, as the server reports it and the local store keeps it.
/// </summary>
public class EntityUsageResponse
{
    public int Id { get; set; }
    public int? apiID { get; set; }
    public DateTimeOffset? UsageDate { get; set; }
    public int? UsageDay { get; set; }
    public int? ContentId { get; set; }
    public int? ProductId { get; set; }
    public int? ActivationId { get; set; }
    public int? Opens { get; set; }
    public int? TenantId { get; set; }
    public int? UserId { get; set; }
    public double? WatchTime { get; set; }
}
