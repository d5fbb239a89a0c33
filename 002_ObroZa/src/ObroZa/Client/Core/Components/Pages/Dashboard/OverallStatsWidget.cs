/*
 * Counts the current user's EvtaBexs rows in the local client database for a dashboard widget,
 * once at initialisation. The user id is read from storage, then one short-lived context runs four
 * count queries, each filling one nullable property. While the queries run, tempLoading is true;
 * it is reset even when a query throws.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Components.Pages.Dashboard;

public partial class OverallStatsWidget : AppComponentBase
{
    [AutoInject] public IDbContextFactory<ClientAppDbContext> AppDbContextFactory = default!;

    [AutoInject] public AuthenticationStateProvider AuthenticationStateProvider = default!;
    [AutoInject] public Services.AuthenticationManager authenticationManager = default!;


    [AutoInject] protected IStorageService storageService = default!;

    /// <summary>
    /// Null until the first refresh finishes, so it stays null if loading fails before that count
    /// is assigned.
    /// </summary>
    private int? WaitingForActivation { get; set; } = null;
    private int? TotalActioned { get; set; } = null;
    private int? ActiveProducts { get; set; } = null;
    private int? Expired { get; set; } = null;

    bool tempLoading = false;

    protected override async Task OnInitAsync()
    {
        await RefreshProductSummary();
    }

    private async Task RefreshProductSummary()
    {
        tempLoading = true;
        try
        {
            var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();
            var user = authState.User;
            var userIdStr = await storageService.GetItem(nameof(AppConstants.UserId));
            // Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
            // text.
            var userId = Convert.ToInt32(userIdStr);

            // The context is disposed when the method returns, so it lives for all four queries.
            await using var dbContext = await AppDbContextFactory.CreateDbContextAsync();
            // Rows bound to this device's own key and still valid at local time now.
            WaitingForActivation = await dbContext.EvtaBexs.Where(c => c.UserId == userId && c.DeviceKey == AppConstants.DeviceKey && c.ValidTo > DateTime.Now).CountAsync();
            // Still-valid rows bound to some other, non-null device key.
            TotalActioned = await dbContext.EvtaBexs.Where(c => c.UserId == userId && c.DeviceKey != null && c.DeviceKey != AppConstants.DeviceKey && c.ValidTo > DateTime.Now).CountAsync();
            // Counts every row for the user, whether valid or expired.
            ActiveProducts = await dbContext.EvtaBexs.Where(c => c.UserId == userId).CountAsync();
            // The strict comparison means a row whose ValidTo equals now is counted only here.
            Expired = await dbContext.EvtaBexs.Where(c => c.UserId == userId && c.ValidTo < DateTime.Now).CountAsync();
        }
        finally
        {
            // Runs on success and on failure.
            tempLoading = false;
        }
    }
}
