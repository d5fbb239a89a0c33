/*
 * Filters, sorts and opens a course page's content items, formats counts and durations for
 * display, and saves the product when the page is disposed. Search, content-type, downloaded-only
 * and sort changes all end in ApplyFilters, which keeps an unfiltered copy in allContents and
 * writes the result back into contents. Opening an item first asks productService whether the
 * signed-in user bought the product. Dispose writes the product's content dictionary and then the
 * product row to the client database.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;
using System.Net.Http.Json;
using ObroZa.Shared;
using System.Security.Claims;
using Bit.BlazorUI;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : IDisposable
{
    private void ApplyMessage(string[] msg)
    {
        // InvokeAsync runs the assignments on the renderer's synchronization context, so this can
        // be called from other threads.
        InvokeAsync(() =>
        {
            this.msg = msg;
            drawer2IsOpen = true;
        });
    }
    private void SetFilter(string value)
    {
        // Choosing the heading that is already set resets it to model1, so a second click on the
        // same value turns that choice off.
        heading = heading == value ? model1 : value;
        StateHasChanged();
    }
    private void ToggleExpanded()
    {
        isEnabled = !isEnabled;
        StateHasChanged();
    }
    /// <summary>
    /// Worked values: 1234 gives "1.2k", 12340 gives "12.34k", 123456 gives "123.5k", 2500000 gives
    /// "2.5M". Anything below 1000, negatives included, is printed as is.
    /// </summary>
    private string FormatCount(int number)
    {
        if (number >= 100_000_000)
            return (number / 1_000_000.0).ToString("0.#M");

        if (number >= 1_000_000)
            return (number / 1_000_000.0).ToString("0.##M");

        if (number >= 100_000)
            return (number / 1000.0).ToString("0.#k");

        if (number >= 10_000)
            return (number / 1000.0).ToString("0.##k");

        if (number >= 1000)
            return (number / 1000.0).ToString("0.#k");

        return number.ToString();
    }

    /// <summary>
    /// TimeSpan.Hours only runs from 0 to 23, so whole days do not appear; 1 hour 5 minutes gives
    /// "1::5::".
    /// </summary>
    private string FormatDuration(TimeSpan timeSpan) => $"{timeSpan.Hours}::{timeSpan.Minutes}::";

    private async Task InitializeAsync3()
    {
        // Both syncs are started and not awaited, so the product loads while they run.
        _ = syncService.SyncUserProgressAsync();
        _ = SyncServerContents();

        // If GetProduct returns null, the page keeps CurrentProduct.
        Product = await productService.GetProduct(id) ?? CurrentProduct;
    }
    public override void Dispose()
    {
        // The dictionary save is not awaited. A new context from the factory then marks Product as
        // updated and saves it.
        dictionaryService.SaveDictionaryAsync(Product.ContentsDict, Product.Id);
        var db = clientDbContextFactory.CreateDbContext();
        db.Update(Product);
        db.SaveChanges();
        RefreshState(true);
        GC.SuppressFinalize(this);
    }

    private async Task<bool> CheckAccessAsync2()
    {
        if (AuthenticationState is not null)
        {
            var check = await productService.IsBoughtProductAsync(id, AuthenticationState.User.GetUserId());

            if (!check.IsSuccess)
            {
                if (check.ErrorMessage is not null)
                    await Toast.ShowFailureAsync(check.ErrorMessage);

                return false;
            }
            // A successful lookup with a null IsBought throws instead of returning.
            return check.IsBought ?? throw new ArgumentNullException(nameof(AuthenticationState));
        }
        return false;
    }

    private void RefreshState(bool value)
    {
    }

    private Task OnTouchStartAsync(TouchEventArgs t)
    {
        return Task.CompletedTask;
    }
    private Task OnTouchEndAsync(TouchEventArgs t)
    {
        return Task.CompletedTask;
    }

    public void Back()
    {
        // The interpolated false is written as "False" in the query string. This navigation
        // neither forces a reload nor replaces the history entry.
        NavigationManager.NavigateTo($"?shouldShowContent={false}",false, false);
    }

    async Task OpenContentAsync2(RioContentDto content)
    {
        // Yielding lets the caller continue before the access check begins.
        await Task.Yield();

        if (content is null)
        {
            return;
        }

        bool result;

        result = await CheckAccessAsync2();

        if (result is true)
        {
            ShouldContentVisible = true;
            await SetContentToOpen(content);
        }
        else
        {
            // Without access, the login section is shown and a render is requested right away.
            openLoginSection = true;
            StateHasChanged();
            await Task.Yield();
        }
    }

    private void ToggleShowHidden()
    {
        isOverviewHidden = !isOverviewHidden;
    }

    private async Task LoadModuleAsync(int moduleId)
    {
        moduleWithContents = await dataService.GetCourseWithContentsAsync(moduleId);
    }

    async void SearchAsync(string text)
    {
        headerSearchText = text;
        ApplyFilters();
    }

    void SetContentTypeFilter(string item)
    {
        contentTypeFilter = item;
        ApplyFilters();
    }

    void ToggleDownloadedOnly()
    {
        downloadedOnly = !downloadedOnly;
        ApplyFilters();
    }

    void SetSortKey(string text)
    {
        selectedSortKey = text;
        ApplyFilters();
    }

    private List<RioContentDto>? allContents;
    private List<RioContentDto>? filteredContents;

    void ApplyFilters()
    {
        // Filters always start from the full list; a list replaced elsewhere becomes the new full list.
        if (allContents is null || !ReferenceEquals(contents, filteredContents))
            allContents = contents.ToList();
        // Filtering works on a copy, so allContents keeps the full, unfiltered order.
        contents = allContents.ToList();
        // A null or empty type filter keeps every item; the match ignores case.
        if (!string.IsNullOrEmpty(contentTypeFilter))
            contents = contents
                .Where(content => content.ContentType.Equals(contentTypeFilter, StringComparison.OrdinalIgnoreCase))
                .ToList();
        if (downloadedOnly)
            contents = contents
                .Where(content => content.DownloadStatus == RioDownloaderStatics.Completed)
                .ToList();
        // An unknown or empty sort key leaves the order as it was after filtering.
        contents = selectedSortKey switch
        {
            RioSortKeyStatic.TitleDescending => contents.OrderByDescending(content => content.Title).ToList(),
            RioSortKeyStatic.Title => contents.OrderBy(content => content.Title).ToList(),
            RioSortKeyStatic.ProgressDescending => contents.OrderByDescending(content => content.CoursePercentage).ToList(),
            RioSortKeyStatic.Progress => contents.OrderBy(content => content.CoursePercentage).ToList(),
            _ => contents,
        };
        // This reference lets the next call detect whether contents was replaced elsewhere.
        filteredContents = contents;
    }
}
