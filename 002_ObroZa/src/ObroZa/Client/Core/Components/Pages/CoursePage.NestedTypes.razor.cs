/*
 * Helper types nested in the course page. Breadcrumb clicks are passed on to the page's breadcrumb
 * handler. A content-list context prepares each content item for the current user: it restores
 * saved download state and icon from the local database, or otherwise applies default button
 * visibility and an icon. The same context also filters items by search text and serial-key
 * access. `RefreshItems` resets the page's filters and reloads the list.
 */
using Bit.BlazorUI;
using Microsoft.EntityFrameworkCore;
using ObroZa.Shared.Dtos;
using ObroZa.Client.Core.Data;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : AppComponentBase, IDisposable
{
    private sealed partial class BreadcrumbHandler
    {
        public CoursePage Page;

        internal async void OnHomePageBreadcrumbItemClick(BitBreadcrumbItem item)
        {
            // `Page` must be assigned before any click arrives, because the handler only forwards
            // to the page.
            await Page.HandleBreadcrumbAsync(item);
        }

        internal async void OnCoursePageBreadcrumbItemClick(BitBreadcrumbItem item)
        {
            // Both breadcrumbs use the same page method, so home and course clicks are handled the
            // same way.
            await Page.HandleBreadcrumbAsync(item);
        }
    }

    private sealed class ContentListContext
    {
        public CoursePage Page;
        public string searchText;
        public ClientAppDbContext dbContext;

        internal async void LoadContentAsync(RioContentDto c)
        {
            var holder = new ContentHolder();
            holder.Owner = this;
            holder.Content = c;
            holder.Content.LocalUserId = Page.userId;

            // The lookup matches on product, user and content id together. It yields null when
            // this user has no saved row for the item.
            var stored = await dbContext.RioContents
                .Where(x => x.ProductId == Page.Product.ProductId &&
                            x.LocalUserId == Page.userId &&
                            x.Id == holder.Content.Id)
                .FirstOrDefaultAsync();

            // When a saved copy exists, its per-user download state, button visibility and icon
            // replace the incoming values. The early return skips the defaults below.
            if (stored != null)
            {
                holder.Content.DownloadStatus = stored.DownloadStatus;
                holder.Content.DownloadPercent = stored.DownloadPercent;
                holder.Content.DownloadProgress = stored.DownloadProgress;
                holder.Content.Description = stored.Description;
                holder.Content.PauseButtonVisibility = stored.PauseButtonVisibility;
                holder.Content.DeleteButtonVisibility = stored.DeleteButtonVisibility;
                holder.Content.StopButtonVisibility = stored.StopButtonVisibility;
                holder.Content.CoursePercentage = stored.CoursePercentage;
                holder.Content.IsPaused = stored.IsPaused;
                holder.Content.DownloadButtonVisibility = stored.DownloadButtonVisibility;
                holder.Content.IsDownloadedfile = stored.IsDownloadedfile;
                holder.Content.ContentIcon = stored.ContentIcon;
                return;
            }

            // The download button is visible only when the item offers downloads. Which URL must
            // be non-empty depends on the platform: `DownloadUrl` on the matching platform,
            // `ContentUrl` on any other. With `HasDownloadOption` false, the button stays hidden
            // whatever the URLs hold.
            holder.Content.DownloadButtonVisibility = holder.Content.HasDownloadOption &&
                (AppConstants.Platform == StringTable.juv(20880)
                    ? !string.IsNullOrEmpty(holder.Content.DownloadUrl)
                    : !string.IsNullOrEmpty(holder.Content.ContentUrl));
            holder.Content.LocalUserId = Page.userId;

            string? mimeType = holder.Content?.ContentType;

            // The content type is compared against the table entries in order, and the first match
            // sets the icon. A type that matches nothing leaves `ContentIcon` unchanged.
            if (mimeType == StringTable.juv(20885))
                holder.Content!.ContentIcon = StringTable.juv(20885);
            else if (mimeType == StringTable.juv(20891))
                holder.Content!.ContentIcon = StringTable.juv(21543);
            else if (mimeType == StringTable.juv(22255))
                holder.Content!.ContentIcon = StringTable.juv(22255);
            else if (mimeType == StringTable.juv(22227))
                holder.Content!.ContentIcon = StringTable.juv(21907);
            else if (mimeType == StringTable.juv(22232))
                holder.Content!.ContentIcon = StringTable.juv(22008);
            else if (mimeType == StringTable.juv(21722))
                holder.Content!.ContentIcon = StringTable.juv(21987);
        }

        internal async void ApplyContentDefaultsAsync(RioContentDto c)
        {
            // This applies the same visibility and icon rules as the fallback path of
            // `LoadContentAsync`, but directly to the given item and without a database lookup.
            c.DownloadButtonVisibility = c.HasDownloadOption &&
                (AppConstants.Platform == StringTable.juv(43202)
                    ? !string.IsNullOrEmpty(c.DownloadUrl)
                    : !string.IsNullOrEmpty(c.ContentUrl));
            c.LocalUserId = Page.userId;

            string? mimeType = c?.ContentType;

            if (mimeType == StringTable.juv(43207))
                c!.ContentIcon = StringTable.juv(43207);
            else if (mimeType == StringTable.juv(43034))
                c!.ContentIcon = StringTable.juv(44600);
            else if (mimeType == StringTable.juv(43008))
                c!.ContentIcon = StringTable.juv(43008);
            else if (mimeType == StringTable.juv(43012))
                c!.ContentIcon = StringTable.juv(44657);
            else if (mimeType == StringTable.juv(43333))
                c!.ContentIcon = StringTable.juv(44666);
            else if (mimeType == StringTable.juv(44697))
                c!.ContentIcon = StringTable.juv(44645);
        }

        internal bool MatchesFilter(RioContentDto e)
        {
            // The title check is a case-insensitive substring match. A null or empty search text
            // lets every item through this step.
            if (!string.IsNullOrEmpty(searchText) && !e.Title.ToLower().Contains(searchText.ToLower()))
                return false;

            // Any access status other than 2 imposes no serial-key restriction.
            if (Page.Product.SerialKeyAccessStatus != 2)
                return true;

            // Under status 2, an item passes only if it has an Id listed in `SerialKeyItems`. A
            // null list or a missing Id excludes it. Example: with `SerialKeyItems` {3, 7}, Id 7
            // passes and Id 5 fails.
            return Page.Product.SerialKeyItems != null && e.Id.HasValue &&
                   Page.Product.SerialKeyItems.ToList().Contains(e.Id.Value);
        }
    }

    private sealed class ContentHolder
    {
        public RioContentDto Content;
        public ContentListContext Owner;
    }

    private sealed class ContentChangeNotifier
    {
        public RioContentDto Content;
        public CoursePage Page;

        internal void NotifyChanged()
        {
            // This asks the owning page to re-render after its content changes.
            Page.StateHasChanged();
        }
    }

    /// <summary>
    /// Clears the content-type filter, downloaded-only flag and sort key before reloading with an
    /// empty search, so no earlier filter survives the refresh.
    /// </summary>
    private async Task RefreshItems()
    {
        contentTypeFilter = null;
        downloadedOnly = false;
        selectedSortKey = null;
        await SearchContentAsync("", false);
        // The re-render comes after the awaited search, so the view shows the reset filters
        // together with the reloaded list.
        StateHasChanged();
    }
}
