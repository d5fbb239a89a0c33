/*
 * Blazor card component that takes content, an extra CSS class, inline style and a size, and maps
 * the size to a modifier CSS class.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Home;
public partial class HeroCard : AppComponentBase
{
    [Parameter] public string Class { get; set; } = default!;
    [Parameter] public ContentDto? Content { get; set; }
    [Parameter] public CardSize Size { get; set; } = CardSize.Medium;
    [Parameter] public string Style { get; set; } = default!;

    private string GetSize()
    {
        // Medium, the default, and any other size give an empty string, so only Large and Wide add
        // a modifier class.
        return Size switch
        {
            CardSize.Large => "course-card--xl",
            CardSize.Wide => "course-card--wide",
            _ => string.Empty,
        };
    }
}
