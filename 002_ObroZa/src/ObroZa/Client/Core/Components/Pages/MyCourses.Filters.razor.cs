using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages
{
    public partial class MyCourses : AppComponentBase
    {
        async Task SetDoneFilter(string item)
        {
            // The Contains guards keep repeated picks of the same filter from adding duplicate
            // entries.
            if (!tags.Contains(item))
                tags.Add(item);
            if (!doneTags.Contains(item))
                doneTags.Add(item);
            await RenderProducts(false, false, "");
            // Redraw after the awaited reload so the page shows the new list.
            StateHasChanged();
        }

        async Task SetUnDoneFilter(string item)
        {
            if (!tags.Contains(item))
                tags.Add(item);
            if (!unDoneTags.Contains(item))
                unDoneTags.Add(item);
            await RenderProducts(false, false, "");
            StateHasChanged();
        }

        async Task SetFilter(string item)
        {
            if (!tags.Contains(item))
                tags.Add(item);
            if (!tabs.Contains(item))
                tabs.Add(item);
            await RenderProducts(false, false, "");
            StateHasChanged();
        }

        async Task SetTab(string item)
        {
            // With no tab chosen yet, the item is only recorded when tags lacks it. If it is
            // already there, tab stays empty.
            if (string.IsNullOrEmpty(tab))
            {
                if (!tags.Contains(item))
                {
                    tags.Add(item);
                    tab = item;
                }
            }
            else
            {
                // Removing the previous tab's tag before adding the new one keeps only the current
                // tab's tag in tags.
                tags.Remove(tab);
                tags.Add(item);
                tab = item;
            }
            await RenderProducts(false, false, "");
            StateHasChanged();
        }
    }
}
