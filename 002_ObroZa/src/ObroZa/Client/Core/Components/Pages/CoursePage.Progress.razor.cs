using Bit.BlazorUI;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : AppComponentBase, IDisposable
{
    /// <summary>
    /// The loading flag is cleared in finally so the spinner stops even when a search throws.
    /// </summary>
    private async Task LoadAsync()
    {
        isLoading = true;
        StateHasChanged();

        try
        {
            if (await Navigator.IsOnLine())
            {
                await SearchContentAsync("", true);
                await InitializeAsync3();
            }
            else
            {
                dialogTitle = S["Error"];
                dialogContent = S["You cannot access this page while you are Offline"];
                isDialogOpen = true;
            }
        }
        finally
        {
            isLoading = false;
            StateHasChanged();
        }
    }

    /// <summary>
    /// async void: exceptions are swallowed by the empty catch and callers cannot await completion.
    /// </summary>
    private async void LoadContents(string text)
    {
        try
        {
            // An empty search falls back to the full reload without the loading flag.
            if (string.IsNullOrEmpty(text))
            {
                await SearchContentAsync(text, false);
                return;
            }
            var db = await clientDbContextFactory.CreateDbContextAsync();
            modules = await db.RioModules.Where(c =>
                c.ProductId == ProductId && (string.IsNullOrEmpty(text) ||
                                             c.Title.ToLower().Contains(text.ToLower()))).ToListAsync();

            contents = await db.RioContents.Where(c =>
                (string.IsNullOrEmpty(text) ||
                 c.Title.ToLower().Contains(text.ToLower())) &&
                c.ProductId == ProductId && c.LocalUserId == userId).ToListAsync();
        }
        catch (Exception)
        {
        }
        finally
        {
            StateHasChanged();
        }
    }

    /// <summary>
    /// Clacluate progress for each content item
    /// </summary>
    private async Task CalcProgressContents(int moduleId)
    {
        var db = await clientDbContextFactory.CreateDbContextAsync();

        // The module is skipped when it already has an entry covering at least the current content
        // count; otherwise the entry is set to this count.
        if (Product.ContentsDict.TryGetValue(moduleId, out var alreadyTotal) && alreadyTotal >= contents.Count)
            return;
        Product.ContentsDict[moduleId] = contents.Count;

        foreach (var item in contents)
        {
            // Check if the content is not a DocumentBook
            if (item.EContentType != (short)EContentType.DocumentBook) continue;
            // Get analytics2 for the current item
            var ana2 = await dataService.GetAnalytics21ById(Convert.ToInt32(item.Id), item.ProductId,
                Convert.ToInt32(Product.UserId), Product.Id);

            // If analytics2 is null, create a new instance
            ana2 ??= new Analytics21();

            // Get analytics2 details for the current item
            var ana2details = await dataService.GetAnalyticsDetailsById(Convert.ToInt32(item.Id),
                item.ProductId, Convert.ToInt32(Product.UserId), Product.Id);

            // If analytics2 details are null, create a new instance
            ana2details ??= new AnalyticsDetails21();

            // This value is fetched per document item but depends only on the product, so every
            // iteration gets the same number.
            var consumedWatchTimeInSeconds = await dataService.WatchTimeInSecondsDebitForProductByActivationId(Product.Id);

            // Create a ContentValidationTrackingModel with the necessary parameters
            var CVTM = new ContentValidationTrackingModel(
                Convert.ToInt64(Product.SerialKeyOpens),
                ana2.AdditionalOpens,
                ana2.ConsumedOpens,
                ana2details.OpensDetails,
                (float?)Convert.ToDouble(Product.SerialKeyWatchTime),
                ana2.AdditionalWatchTime,
                item.DurationInSeconds,
                ana2.ConsumedWatchTime,
                ana2details.WatchTimeInSecondsDetails,
                Convert.ToInt32(Product.SerialKeyTotalAllowedDuration),
                consumedWatchTimeInSeconds,
                Convert.ToInt32(Product.SerialKeyEWatchTimeType));

            // Calculate CoursePercentage based on the watch time in seconds
            item.CoursePercentage =
                CVTM.WatchTimeInSecondsDebitTotal == 0
                    ? 0
                    : CVTM.WatchTimeInSecondsDebitTotal > CVTM.WatchTimeInSecondsFromContent
                        ? 100
                        : (double)CVTM.WatchTimeInSecondsDebitTotal / CVTM.WatchTimeInSecondsFromContent *
                        100;

            // Update total time and consume time for the product
            Product.TotalTime += CVTM.WatchTimeInSecondsFromContent;

            // Consume time for the product
            Product.ConsumeTime += CVTM.WatchTimeInSecondsDebitTotal;

            // Update the content object in the database
            db.Update(item);
        }

        // All updated items are saved in one call after the loop; an exception mid-loop saves none
        // of them.
        await db.SaveChangesAsync();
    }
}
