/*
 * Holds the course page's list and display state: modules, contents, related contents, products,
 * status labels and breadcrumbs. Messages become dialog text only when modules are loaded and at
 * least one product is opened. A helper lets markup mark the content whose id matches the current
 * one.
 */
using Bit.BlazorUI;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : AppComponentBase, IDisposable
{
    private string heading = "Все модули";

    private List<RioModuleDto> modules = [];

    private List<RioContentDto> contents = [];

    private List<RioContentDto> relatedContents = [];

    private List<EvtaBexDto> products = [];

    private BitDialog dialog = new();

    private List<string> tabLabels = ["✅ Доступ к курсу активный", "✅ Видеосодержимое доступно на устройствах", "✅ Заметки к содержимому", "✅ Обновление содержимого", "", ""];
    private readonly List<string> footerLinks = [
        "Продлите подписку чтобы открыть доступ к курсу"
    ];

    private readonly List<string> resourceNames = ["❌ Доступ к курсу закончен", "❌ Нету доступа к видеосодержимому", "❌ Заметки к содержимому недоступно", "❌ Обновление содержимого недоступно"];

    /// <summary>
    /// Static, so every instance of the page shares one breadcrumb list.
    /// </summary>
    private static List<BitBreadcrumbItem> breadcrumbs = [];

    private void ShowMessages(string[] messageArr)
    {
        // InvokeAsync runs this on the component's renderer context, so callers on other threads
        // can use it; the returned task is not awaited.
        InvokeAsync(() =>
        {
            // Cleared first so earlier messages never carry over.
            dialogContent = "";

            if (modules.Count != 0)
            {
                // With no opened product the dialog closes and the text stays empty; with no
                // modules nothing else happens.
                if (!products.Any(x => x.IsOpened))
                {
                    dialog.CloseDialog();
                }
                else
                {
                    foreach (var item in messageArr)
                    {
                        // Each message gets a trailing break, so ["a","b"] gives "a<br />b<br />".
                        dialogContent += $"{item}<br />";
                    }

                    StateHasChanged();
                }
            }
        });
    }

    private void RefreshPage()
    {
        StateHasChanged();
    }

    bool IsCurrentContent(int element)
    {
        return element == currentContent.Id;
    }
}
