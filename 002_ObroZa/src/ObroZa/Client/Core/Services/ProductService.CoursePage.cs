using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services;

public partial class ProductService
{
    /// <summary>
    /// Reads the stored activation (EvtaBexDto.Id) with this id; GetActivatedProducts' callers store
    /// them. The context is disposed here, so the product comes back untracked.
    /// </summary>
    public async Task<EvtaBexDto?> GetProduct(int id)
    {
        using var ctx = await _dbContextFactory.CreateDbContextAsync();

        return await ctx.EvtaBexs.AsNoTracking().FirstOrDefaultAsync(p => p.Id == id);
    }

    /// <summary>
    /// A user has bought a product when an activation with this id is stored for them and has not
    /// expired. A user id that is not a number, or a failed read, gives an unsuccessful result.
    /// </summary>
    public async Task<IsBoughtProductResult> IsBoughtProductAsync(int id, string? userId)
    {
        if (!int.TryParse(userId, out var localUserId))
        {
            return new IsBoughtProductResult(false, null, "The signed-in user is not known.");
        }

        try
        {
            using var ctx = await _dbContextFactory.CreateDbContextAsync();

            var product = await ctx.EvtaBexs.AsNoTracking().FirstOrDefaultAsync(p => p.Id == id && p.UserId == localUserId);

            // IsExpired is computed from the stored dates, so it is read after the row is loaded.
            return new IsBoughtProductResult(true, product is not null && !product.IsExpired, null);
        }
        catch (Exception ex)
        {
            return new IsBoughtProductResult(false, null, ex.Message);
        }
    }
}
