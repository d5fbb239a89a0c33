using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages
{
    public partial class MyCourses : AppComponentBase
    {
        async Task SelectPublisher(string item)
        {
            // The Contains guards keep repeated picks of the same filter from adding duplicate
            // entries.
            if (!tags.Contains(item))
                tags.Add(item);
            if (!selectedPublishers.Contains(item))
                selectedPublishers.Add(item);
            await RenderProducts(false, false, "");
            // Redraw after the awaited reload so the page shows the new list.
            StateHasChanged();
        }

        async Task SelectDeviceState(string item)
        {
            if (!tags.Contains(item))
                tags.Add(item);
            if (!selectedDeviceStates.Contains(item))
                selectedDeviceStates.Add(item);
            await RenderProducts(false, false, "");
            StateHasChanged();
        }

        async Task SelectFeature(string item)
        {
            if (!tags.Contains(item))
                tags.Add(item);
            if (!selectedFeatures.Contains(item))
                selectedFeatures.Add(item);
            await RenderProducts(false, false, "");
            StateHasChanged();
        }

        async Task SelectSortOrder(string item)
        {
            // With no sort order chosen yet, the item is only recorded when tags lacks it. If it is
            // already there, the sort order stays empty.
            if (string.IsNullOrEmpty(selectedSortOrder))
            {
                if (!tags.Contains(item))
                {
                    tags.Add(item);
                    selectedSortOrder = item;
                }
            }
            else
            {
                // Removing the previous sort order's tag before adding the new one keeps only the
                // current sort order's tag in tags.
                tags.Remove(selectedSortOrder);
                tags.Add(item);
                selectedSortOrder = item;
            }
            await RenderProducts(false, false, "");
            StateHasChanged();
        }
    }
}
