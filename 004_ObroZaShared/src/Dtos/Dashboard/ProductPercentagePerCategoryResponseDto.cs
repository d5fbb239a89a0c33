/*
 * Pairs a category name and color with a float percentage of products, one entry per category.
 */
namespace ObroZa.Shared.Dtos.Dashboard;

public class ProductPercentagePerCategoryResponseDto
{
    public string CategoryName { get; set; }
    public string CategoryColor { get; set; }
    public float ProductPercentage { get; set; }
}
