using Microsoft.AspNetCore.Components.Rendering;

namespace ObroZa.Client.Core.Components;

/// <summary>
/// Renders a BitDataGridTemplateColumn into a grid's columns fragment: the column opens at
/// sequence, and its Title and ChildContent (the cell of each row) take contentSequence.
/// </summary>
public static class TemplateColumnRenderers
{
    public static void RenderTemplateColumn<TGridItem>(RenderTreeBuilder builder, int sequence, string? title, int contentSequence, RenderFragment<TGridItem> childContent)
    {
        builder.OpenComponent<BitDataGridTemplateColumn<TGridItem>>(sequence);
        builder.AddComponentParameter(contentSequence, nameof(BitDataGridTemplateColumn<TGridItem>.Title), title);
        builder.AddComponentParameter(contentSequence, nameof(BitDataGridTemplateColumn<TGridItem>.ChildContent), childContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// A further column of the same grid, rendered the same way.
    /// </summary>
    public static void RenderTemplateColumnSecondary<TGridItem>(RenderTreeBuilder builder, int sequence, string? title, int contentSequence, RenderFragment<TGridItem> childContent)
        => RenderTemplateColumn(builder, sequence, title, contentSequence, childContent);
}
