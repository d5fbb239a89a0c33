/*
 * One user's rounded watch minutes for one product on one day.
 */
namespace ObroZa.Shared.Dtos;

public class DailyProductConsumption
{
    public int UserId { get; set; }

    public int ProductId { get; set; }

    public DateTimeOffset Date { get; set; }

    public int TotalWatchDurationInMinutes { get; set; }
}
