/*
 * Blazor course card parameters: the course and author to show, plus optional CSS class, inline
 * style and a horizontal-layout flag.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using ObroZa.Shared.Dtos.Content;

namespace ObroZa.Client.Core.Components.Pages.Home;

public partial class CourseCard : AppComponentBase
{
    /// <summary>
    /// Starts as an empty object, so it is not null when a parent omits it.
    /// </summary>
    [Parameter] public CourseDto Course { get; set; } = new();
    [Parameter] public AuthorDto Author { get; set; } = new();
    [Parameter] public string? Class { get; set; }
    [Parameter] public bool Horizontal { get; set; }
    [Parameter] public string? Style { get; set; }

}
