using System.Net.Http;
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Home;

/// <summary>
/// کامپوننت کارت محتوا برای نمایش ویدیوهای یوتیوب
/// </summary>
public partial class YouTubeCard : AppComponentBase
{
    /// <summary>
    /// کلاس CSS
    /// </summary>
    [Parameter]
    public string? Class { get; set; }

    /// <summary>
    /// محتوای نمایش داده شده
    /// </summary>
    [Parameter]
    public ContentDto? Content { get; set; }

    /// <summary>
    /// اندازه کارت
    /// </summary>
    [Parameter]
    public CardSize Size { get; set; }

    /// <summary>
    /// استایل CSS
    /// </summary>
    [Parameter]
    public string? Style { get; set; }

    /// <summary>
    /// URL یوتیوب
    /// </summary>
    [Parameter]
    public string? YouTubeUrl { get; set; }

    /// <summary>
    /// Maps Size to a height utility class. Only Wide and Large are matched explicitly; every other
    /// CardSize value, including any added later, falls back to "h-40", so a new size gets the
    /// default height unless it is added here.
    /// </summary>
    private string sizeClass => Size switch
    {
        CardSize.Wide => "h-30",
        CardSize.Large => "h-25",
        _ => "h-40"
    };
}
