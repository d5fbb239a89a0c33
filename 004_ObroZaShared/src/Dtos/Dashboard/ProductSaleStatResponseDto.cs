/*
 * Pairs a product name and category color with a decimal sale amount.
 */
namespace ObroZa.Shared.Dtos.Dashboard;

public class ProductSaleStatResponseDto
{
    public string ProductName { get; set; }

    public string CategoryColor { get; set; }

    public decimal SaleAmount { get; set; }
}
