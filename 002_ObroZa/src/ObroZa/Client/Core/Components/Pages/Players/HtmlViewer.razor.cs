/*
 * Blazor component taking one nullable string parameter, Source, from its parent.
 */
namespace ObroZa.Client.Core.Components.Pages.Players;
public partial class HtmlViewer : AppComponentBase
{
    [Parameter]
    public string? Source { get; set; }
}
