/*
 * Card component for a video and its author, taking a Horizontal flag plus styling, with a helper
 * that formats the video duration.
 */
using ObroZa.Shared.Dtos.Content;

namespace ObroZa.Client.Core.Components.Pages.Home;

public partial class VideoCard : AppComponentBase
{
    [Parameter]
    public string? Class { get; set; }

    [Parameter]
    public bool Horizontal { get; set; }

    [Parameter]
    public string? Style { get; set; }

    /// <summary>
    /// Video and Author start as new instances, so markup can read them before a parent supplies
    /// values.
    /// </summary>
    [Parameter]
    public VideoDto Video { get; set; } = new();

    [Parameter]
    public AuthorDto Author { get; set; } = new();

    public string DurationFormat()
    {
        // Reached only when a parent passes null explicitly; the method then returns null.
        if (Video is null)
        {
            return null!;
        }

        return Video.Duration.ToString("");
    }

}
