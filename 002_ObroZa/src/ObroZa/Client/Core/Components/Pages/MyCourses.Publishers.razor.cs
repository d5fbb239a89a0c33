using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;

namespace ObroZa.Client.Core.Components.Pages;

public partial class MyCourses : AppComponentBase
{
    private async Task LoadPublishersAsync()
    {
        try
        {
            var dbContext = await AppDbContextFactory.CreateDbContextAsync();
            tenantNames = (await dbContext.EvtaBexs.Where(p => p.UserId == LoggedInUserId).Select(p => p.TenantName).Distinct().ToListAsync()).Select(tenantName =>
            {
                // Keeps only the text before the first '(' and trims it, so "Name (x)" becomes
                // "Name"; names without '(' pass through unchanged.
                var index = tenantName.IndexOf('(');
                return index < 0 ? tenantName : tenantName[0..index].Trim();
            }).ToList();
        }
        catch (Exception exp)
        {
            hasError = true;
            errorTitle = AppStrings.ErrorFetchingPublishers;
            errorMessage = exp.Message;
        }
    }

    private async Task<bool> IsOnlineAsync()
    {
        // Browser builds ask the navigator; other platforms ask the connectivity service.
        return AppConstants.Platform.Equals("Web") ? await Navigator.IsOnLine() : connectivityService.HasInternetAccess();
    }

#if OTHER_PRODUCT // LoadChunkAsync exists nowhere, and nothing calls LoadProductChunksAsync.
    private async Task LoadProductChunksAsync(List<EvtaBexDto> templist)
    {
        var chunks = templist?.Chunk(8);

        // Counted once up front so each chunk load gets the same total for progress.
        var count = chunks?.Count();
        products?.Clear();
        progress = 0.0;

        StateHasChanged();

        // Checked once for the whole reload rather than once per chunk.
        var isOnline = await IsOnlineAsync();

        foreach (var item in chunks ?? [])
        {
            await Task.Run(() => LoadChunkAsync(item, count, isOnline)).ContinueWith(task =>
            {
                _ = InvokeAsync(async () => await task);
            });
        }
    }
#endif

    public async Task<List<EvtaBexDto>> GetGroupProductsAsync(ClientAppDbContext dbContext, byte groupId, string? filter)
    {
        var ownedProducts = dbContext.EvtaBexs
            .Where(r => r.UserId == LoggedInUserId && r.GroupId == groupId
                && r.ProductTitle.Contains(filter!))
            .OrderByDescending(x => x.ValidFrom)
            .ToList();

        if (groupId >= 4)
            return ownedProducts;

        // Recurses once per group id from the starting value up to 4, so a call with groupId 2
        // collects groups 2, 3 and 4 in that order; each group is newest first on its own, not
        // across the whole list.
        ownedProducts.AddRange(await GetGroupProductsAsync(dbContext, ++groupId, filter));

        return ownedProducts;
    }
}
