/*
 * Holds four integer counts for dashboard statistics, products and categories each as a total and
 * a recent figure.
 */
namespace ObroZa.Shared.Dtos.Dashboard;

public class OverallAnalyticsStatsDataResponseDto
{
    public int Last30DaysProductCount { get; set; }
    public int Last30DaysCategoryCount { get; set; }
    public int TotalProducts { get; set; }
    public int TotalCategories { get; set; }
}
