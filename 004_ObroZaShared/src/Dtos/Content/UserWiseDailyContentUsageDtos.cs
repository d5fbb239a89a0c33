namespace ObroZa.Shared.Dtos.Content;

public class UserWiseDailyContentUsageRequestDto
{
    /// <summary>
    /// Starts non-null; unset dates go out as DateTimeOffset's default.
    /// </summary>
    public EqualityFilter EqualityFilter { get; set; } = new();
}

public class EqualityFilter
{
    public DateTimeOffset StartDate { get; set; }
    public DateTimeOffset EndDate { get; set; }
}

public class UserWiseDailyContentUsageResponseDto
{
    /// <summary>
    /// A response that omits Entities keeps this empty list instead of null.
    /// </summary>
    public List<Entiti> Entities { get; set; } = [];
}

public class Entiti
{
    public int? Id { get; set; }
    public int? UserId { get; set; }
    public int? TenantId { get; set; }
    public int? ProductId { get; set; }
    public int? ContentId { get; set; }
    public int? ActivationId { get; set; }
    public int? Opens { get; set; }
    public int? UsageDay { get; set; }
    public DateTimeOffset? UsageDate { get; set; }
    public double? WatchTime { get; set; }
}
