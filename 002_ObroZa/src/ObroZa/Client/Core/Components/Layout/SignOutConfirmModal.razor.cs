/*
 * Confirms sign-out in a modal whose open state is two-way bound through IsOpen and IsOpenChanged.
 * On confirm, ModalCloseBTN loads this device's EvtaBexs rows from the local database and posts
 * each through the sync service under one new activation Guid. It then closes the modal, signs out
 * and navigates to the sign-in route, and captures any failure in fields rather than letting it
 * propagate.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Json;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;
namespace ObroZa.Client.Core.Components.Layout;

public partial class SignOutConfirmModal : AppComponentBase
{
    bool _isOpen;
    [AutoInject] NavigationManager _nav = default!;
    [AutoInject] ISyncService _syncService = default!;
    [AutoInject] IDbContextFactory<ClientAppDbContext> _dbContext = default!;

    [AutoInject] IStorageService _storageService = default!;

    [Parameter] public EvtaBexDto? Product { get; set; }

    [Parameter]
    public bool IsOpen
    {
        get => _isOpen;
        set
        {
            // An equal value returns early, so IsOpenChanged fires only when the state really
            // changes.
            if (value == _isOpen) return;
            _isOpen = value;
            IsOpenChanged.InvokeAsync(value);
        }
    }

    [Parameter] public EventCallback<bool> IsOpenChanged { get; set; }

    private async Task CloseModal() => IsOpen = false;

    /// <summary>
    /// Set to true, along with exMessage and exStackTrace, when the confirm action throws.
    /// </summary>
    bool isVisible;
    string exMessage = "";
    string exStackTrace = "";
    public async Task<List<EvtaBexDto>> GetProducts(string devicekey)
    {
        var cod = Convert.ToInt32(await _storageService.GetItem("ValidationCode"));
        // Any database error is swallowed and an empty list is returned, so the caller posts
        // nothing.
        try
        {
            var db = await _dbContext.CreateDbContextAsync();
            var pp = db.EvtaBexs.Where(p => p.DeviceKey == devicekey).ToList();
            return pp;
        }
        catch (Exception)
        {
        }
        return new List<EvtaBexDto>();
    }

    private async Task ModalCloseBTN()
    {
        try
        {
            // One Guid is shared by every post made during this sign-out.
            var act = Guid.NewGuid();
            var pp = await GetProducts(ObroZa.Shared.Dtos.AppConstants.DeviceKey);
            foreach (var p in pp)
            {
                await _syncService.PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(act, p.Id);
            }
            // Reached only if every post succeeded; any exception skips closing, sign-out and
            // navigation.
            await CloseModal();
            await AuthenticationManager.SignOut();
            _nav.NavigateTo(Routes.SignIn, false, false);
        }
        catch (Exception ex)
        {
            exMessage = ex.Message;
            exStackTrace = ex.StackTrace!;
            isVisible = true;
        }
    }
}
