/*
 * Card component for one piece of content, with a helper that formats the duration of the
 * content's video.
 */
using ObroZa.Shared.Dtos.Content;

namespace ObroZa.Client.Core.Components.Pages.Home;

public partial class StoryCard : AppComponentBase
{
    [Parameter]
    public string? Class { get; set; }

    [Parameter]
    public ContentDto? Content { get; set; }

    [Parameter]
    public string? Style { get; set; }

    public string DurationFormat()
    {
        // A missing Content or missing Video both yield null, so markup must cope with no
        // duration.
        if (Content?.Video is null)
        {
            return null!;
        }

        return Content.Video.Duration.ToString("");
    }
}
