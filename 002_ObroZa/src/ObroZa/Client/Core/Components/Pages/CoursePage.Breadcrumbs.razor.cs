/*
 * Loads the page's product record, builds a breadcrumb trail from that product down through its
 * nested modules, and flips the page body's overflow state in response to touch gestures and
 * collapsing the contents. Breadcrumb clicks set ParentModuleId, refresh the content search, then
 * rebuild the trail by following module parent links upward. The methods share isLoading, Product,
 * ParentModuleId, breadcrumbs, lastTouchPoint and isBodyOverflowHidden.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.JSInterop;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage
{
    private async Task LoadDetailsAsync()
    {
        try
        {
            isLoading = true;

            using var dbContext = await clientDbContextFactory.CreateDbContextAsync();
            // With no matching row Product is null, so the next line throws and the catch shows
            // that exception in the dialog.
            Product = dbContext.EvtaBexs.FirstOrDefault(x => x.Id == id && x.UserId == userId);
            AuthorName = Product.TenantName;
            Description = Product.LongDescription;
        }
        catch (Exception exp)
        {
            dialogTitle = exp.Message;
            dialogContent = exp.StackTrace;
            isDialogOpen = true;
        }
        finally
        {
            isLoading = false;
        }
    }
    private async Task HandleBreadcrumbAsync(BitBreadcrumbItem item)
    {
        // Keys of the form "course/{id}" select that module; any other key, such as the product's
        // "product/..." key, goes back to the top level (0).
        if (item.Key.StartsWith("course/"))
        {
            // If the id does not parse, ParentModuleId keeps its previous value.
            if (int.TryParse(item.Key.Substring("course/".Length), out var moduleId))
            {
                ParentModuleId = moduleId;
            }
        }
        else
        {
            ParentModuleId = 0;
        }

        // The content search runs first, then the trail is rebuilt for the chosen module.
        await SearchContentAsync(string.Empty, false);
        await SetParentModuleAsync(ParentModuleId);
    }
    private async Task SetParentModuleAsync(int? parentModuleId)
    {
        isLoading = true;
        try
        {
            var dbContext = await clientDbContextFactory.CreateDbContextAsync();
            #region breadcrumbs
            breadcrumbs.Clear();

            if (Product is not null)
            {
                breadcrumbs.Add(item: new BitBreadcrumbItem
                {
                    Text = Product.ProductTitle,
                    Key = $"product/{ProductId}",
                    OnClick = async (item) =>
                    {
                        await Task.Delay(100); // Wait for a bit so that the Bit Breadcrumb itself can finish and gives the screen back to the UI, then we navigate and prevent brain freeze.
                        NavigationManager.NavigateTo($"course/{ProductId}");
                    }
                });
            }

            // Walks upward until ParentId is null or 0, or a module is not found.
            while (parentModuleId.HasValue && parentModuleId.Value != 0)
            {
                var dbModule = await dbContext.RioModules.FirstOrDefaultAsync(x => x.Id == parentModuleId);
                if (dbModule != null)
                {
                    // Inserting at index 1 keeps the product first and reverses the upward walk.
                    // For module 7 with parent 3: [product, 7], then [product, 3, 7].
                    breadcrumbs.Insert(index: 1, item: new BitBreadcrumbItem
                    {
                        Text = dbModule.Title,
                        Key = $"course/{dbModule.Id}",
                        OnClick = async (item) =>
                        {
                            await Task.Delay(100); // Wait for a bit so that the Bit Breadcrumb itself can finish and gives the screen back to the UI, then we navigate and prevent brain freeze.
                        }
                    });
                    parentModuleId = dbModule.ParentId;
                }
                else
                {
                    break;
                }
            }

            #endregion breadcrumbs
        }
        finally
        {
            isLoading = false;
        }
        // Re-renders after the trail and loading flag change.
        StateHasChanged();
    }
    private async Task OnTouchMoved(TouchEventArgs t)
    {
        var newTouch = t.ChangedTouches[0];
        var xMove = Math.Abs(lastTouchPoint.Item1.ClientX - newTouch.ClientX);
        var yMove = Math.Abs(lastTouchPoint.Item1.ClientY - newTouch.ClientY);
        // Speeds are pixels per millisecond, measured from touch start, since lastTouchPoint is
        // only set in OnTouchStart.
        var intervalFromLastTouchStart = DateTimeOffset.Now - lastTouchPoint.Item2;
        var xMoveSpeed = xMove / intervalFromLastTouchStart.TotalMilliseconds;
        var yMoveSpeed = yMove / intervalFromLastTouchStart.TotalMilliseconds;

        if (xMoveSpeed < 0.3 && yMoveSpeed < 0.3) return;

        // Toggles only for a mainly vertical swipe of at least 0.3 px/ms; for example, 60 px in
        // 100 ms gives 0.6.
        if (xMove < yMove && yMoveSpeed >= 0.3)
        {
            isBodyOverflowHidden = !isBodyOverflowHidden;
            await JSRuntime.SetBodyOverflow(isBodyOverflowHidden);
        }
    }
    private async Task OnTouchStart(TouchEventArgs t)
    {
        lastTouchPoint.Item1 = t.TargetTouches[0];
        lastTouchPoint.Item2 = DateTimeOffset.Now;
        // Each new touch passes true to SetBodyOverflow.
        await JSRuntime.SetBodyOverflow(true);
    }
    private async Task OnCollapseContentsButtonClicked()
    {
        isContentsOpen = false;
        // Closing the contents panel passes false to SetBodyOverflow.
        await JSRuntime.SetBodyOverflow(false);
    }
}
