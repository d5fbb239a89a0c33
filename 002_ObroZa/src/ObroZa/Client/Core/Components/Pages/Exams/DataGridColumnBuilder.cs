// The sequence numbers are the callers' fixed literals, passed through as Razor's generic-component helpers do.
#pragma warning disable ASP0006

using System.Linq.Expressions;
using Microsoft.AspNetCore.Components.Rendering;

namespace ObroZa.Client.Core.Components.Pages.Exams;

/// <summary>
/// Adds BitDataGrid columns to a render tree, one method per combination of parameters a grid
/// sets. Each value comes after its own sequence number and is added in argument order, so the
/// numbers rise as the callers give them; a non-null key is set as the column's @key.
/// </summary>
internal static class DataGridColumnBuilder
{
    /// <summary>
    /// Sets Sortable, Property, Title, Align and Filter, each under its own number. For example,
    /// (builder, 10, null, 11, true, 12, x =&gt; x.Name, 13, "Name", 14, align, 15, filter) opens a
    /// BitDataGridPropertyColumn&lt;TGridItem, string&gt; at 10 with parameters at 11 to 15; TProp
    /// is inferred from the property expression.
    /// </summary>
    public static void AddSortablePropertyColumnWithTitle<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqProperty, Expression<Func<TGridItem, TProp>> property,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align, int seqFilter, RenderFragment filter)
    {
        OpenPropertyColumn<TGridItem, TProp>(builder, seq, key);
        builder.AddComponentParameter(seqSortable, "Sortable", sortable);
        builder.AddComponentParameter(seqProperty, "Property", property);
        builder.AddComponentParameter(seqTitle, "Title", title);
        builder.AddComponentParameter(seqAlign, "Align", align);
        builder.AddComponentParameter(seqFilter, "Filter", filter);
        builder.CloseComponent();
    }

    /// <summary>
    /// Same as the sortable variant but without a Sortable parameter, so the column keeps the
    /// component's default for it.
    /// </summary>
    public static void AddPropertyColumnWithTitle<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqProperty, Expression<Func<TGridItem, TProp>> property,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align, int seqFilter, RenderFragment filter)
    {
        OpenPropertyColumn<TGridItem, TProp>(builder, seq, key);
        builder.AddComponentParameter(seqProperty, "Property", property);
        builder.AddComponentParameter(seqTitle, "Title", title);
        builder.AddComponentParameter(seqAlign, "Align", align);
        builder.AddComponentParameter(seqFilter, "Filter", filter);
        builder.CloseComponent();
    }

    /// <summary>
    /// This and the next two methods forward identical arguments to AddSortablePropertyColumn;
    /// whatever their names say, each sets Sortable, Property, Title and Align, and none sets a
    /// Filter.
    /// </summary>
    public static void AddSortableFilterablePropertyColumnWithTitle<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqProperty, Expression<Func<TGridItem, TProp>> property,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align)
        => AddSortablePropertyColumn(builder, seq, key, seqSortable, sortable, seqProperty, property, seqTitle, title, seqAlign, align);

    public static void AddFilterablePropertyColumnWithTitle<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqProperty, Expression<Func<TGridItem, TProp>> property,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align)
        => AddSortablePropertyColumn(builder, seq, key, seqSortable, sortable, seqProperty, property, seqTitle, title, seqAlign, align);

    public static void AddSortablePropertyColumnWithAlign<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqProperty, Expression<Func<TGridItem, TProp>> property,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align)
        => AddSortablePropertyColumn(builder, seq, key, seqSortable, sortable, seqProperty, property, seqTitle, title, seqAlign, align);

    /// <summary>
    /// Title is taken before Property here and in the next method, and both forward to
    /// AddSortableTitledPropertyColumn, which adds Title first. A caller's rising numbers, such as
    /// title 21 and property 22, are therefore added in that rising order.
    /// </summary>
    public static void AddFilterablePropertyColumnWithAlign<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqTitle, string title,
        int seqProperty, Expression<Func<TGridItem, TProp>> property, int seqAlign, BitDataGridAlign align)
        => AddSortableTitledPropertyColumn(builder, seq, key, seqSortable, sortable, seqTitle, title, seqProperty, property, seqAlign, align);

    public static void AddSortablePropertyColumnWithHeader<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqTitle, string title,
        int seqProperty, Expression<Func<TGridItem, TProp>> property, int seqAlign, BitDataGridAlign align)
        => AddSortableTitledPropertyColumn(builder, seq, key, seqSortable, sortable, seqTitle, title, seqProperty, property, seqAlign, align);

    /// <summary>
    /// Both this and the next method produce a template column with Title, Align and a ChildContent
    /// fragment that renders each row's cell; they differ only in name.
    /// </summary>
    public static void AddTemplateColumnWithAlign<TGridItem>(RenderTreeBuilder builder, int seq, object? key,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align, int seqChildContent, RenderFragment<TGridItem> childContent)
        => AddTemplateColumn(builder, seq, key, seqTitle, title, seqAlign, align, seqChildContent, childContent);

    public static void AddTemplateColumnWithHeader<TGridItem>(RenderTreeBuilder builder, int seq, object? key,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align, int seqChildContent, RenderFragment<TGridItem> childContent)
        => AddTemplateColumn(builder, seq, key, seqTitle, title, seqAlign, align, seqChildContent, childContent);

    /// <summary>
    /// Adds Align before Title, matching this argument order, so callers numbering align lower than
    /// title stay in rising order. It sets no Sortable parameter, whatever its name says.
    /// </summary>
    public static void AddTemplateColumnWithSortAndTitle<TGridItem>(RenderTreeBuilder builder, int seq, object? key,
        int seqAlign, BitDataGridAlign align, int seqTitle, string title, int seqChildContent, RenderFragment<TGridItem> childContent)
    {
        OpenTemplateColumn<TGridItem>(builder, seq, key);
        builder.AddComponentParameter(seqAlign, "Align", align);
        builder.AddComponentParameter(seqTitle, "Title", title);
        builder.AddComponentParameter(seqChildContent, "ChildContent", childContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// The shared body behind the three forwarding property-column methods above. The parameters
    /// are added in the order Sortable, Property, Title, Align, so the caller's numbers must rise
    /// in that order.
    /// </summary>
    private static void AddSortablePropertyColumn<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqProperty, Expression<Func<TGridItem, TProp>> property,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align)
    {
        OpenPropertyColumn<TGridItem, TProp>(builder, seq, key);
        builder.AddComponentParameter(seqSortable, "Sortable", sortable);
        builder.AddComponentParameter(seqProperty, "Property", property);
        builder.AddComponentParameter(seqTitle, "Title", title);
        builder.AddComponentParameter(seqAlign, "Align", align);
        builder.CloseComponent();
    }

    /// <summary>
    /// Differs from AddSortablePropertyColumn only in adding Title before Property; the order must
    /// follow the callers' numbering.
    /// </summary>
    private static void AddSortableTitledPropertyColumn<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key,
        int seqSortable, bool sortable, int seqTitle, string title,
        int seqProperty, Expression<Func<TGridItem, TProp>> property, int seqAlign, BitDataGridAlign align)
    {
        OpenPropertyColumn<TGridItem, TProp>(builder, seq, key);
        builder.AddComponentParameter(seqSortable, "Sortable", sortable);
        builder.AddComponentParameter(seqTitle, "Title", title);
        builder.AddComponentParameter(seqProperty, "Property", property);
        builder.AddComponentParameter(seqAlign, "Align", align);
        builder.CloseComponent();
    }

    /// <summary>
    /// The shared body of the two template-column methods: Title, Align, then ChildContent.
    /// </summary>
    private static void AddTemplateColumn<TGridItem>(RenderTreeBuilder builder, int seq, object? key,
        int seqTitle, string title, int seqAlign, BitDataGridAlign align, int seqChildContent, RenderFragment<TGridItem> childContent)
    {
        OpenTemplateColumn<TGridItem>(builder, seq, key);
        builder.AddComponentParameter(seqTitle, "Title", title);
        builder.AddComponentParameter(seqAlign, "Align", align);
        builder.AddComponentParameter(seqChildContent, "ChildContent", childContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Opens the column frame that each public method then fills and closes with CloseComponent.
    /// The key is set right after opening, before any parameter, as the render tree requires. A
    /// null key sets none, so the renderer matches the column across renders by sequence number
    /// alone.
    /// </summary>
    private static void OpenPropertyColumn<TGridItem, TProp>(RenderTreeBuilder builder, int seq, object? key)
    {
        builder.OpenComponent<BitDataGridPropertyColumn<TGridItem, TProp>>(seq);
        if (key is not null)
            builder.SetKey(key);
    }

    /// <summary>
    /// The template-column counterpart of OpenPropertyColumn, with the same key rule; only the row
    /// type is generic, since the cell content comes from a fragment rather than a property
    /// expression.
    /// </summary>
    private static void OpenTemplateColumn<TGridItem>(RenderTreeBuilder builder, int seq, object? key)
    {
        builder.OpenComponent<BitDataGridTemplateColumn<TGridItem>>(seq);
        if (key is not null)
            builder.SetKey(key);
    }
}
