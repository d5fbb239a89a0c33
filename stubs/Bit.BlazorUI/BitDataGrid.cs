// Stand-in for Bit.BlazorUI (not served on NuGet): a table over an items provider, with columns and a paginator.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Bit.BlazorUI;

public delegate ValueTask<BitDataGridItemsProviderResult<TGridItem>> BitDataGridItemsProvider<TGridItem>(
    BitDataGridItemsProviderRequest<TGridItem> request);

/// <summary>The page the grid asks for: StartIndex, and Count (the page size, or null without pagination).</summary>
public readonly struct BitDataGridItemsProviderRequest<TGridItem>(int startIndex, int? count)
{
    public int StartIndex { get; } = startIndex;
    /// <summary>
    /// The request here carries only StartIndex and Count. In Bit.BlazorUI's grid, as in ASP.NET
    /// Core's QuickGrid, the request also carries the sort column, the sort direction and a
    /// CancellationToken. A provider written against this stub therefore never sees the grid's sort
    /// and is never cancelled.
    /// </summary>
    public int? Count { get; } = count;
}

public readonly struct BitDataGridItemsProviderResult<TGridItem>(ICollection<TGridItem> items, int totalItemCount)
{
    internal ICollection<TGridItem> Items { get; } = items;
    internal int TotalItemCount { get; } = totalItemCount;
}

public static class BitDataGridItemsProviderResult
{
    public static BitDataGridItemsProviderResult<TGridItem> From<TGridItem>(ICollection<TGridItem> items, int totalItemCount) =>
        new(items, totalItemCount);
}

/// <summary>Shared by a grid and its paginator: ItemsPerPage, and (for them) the page and the item count.</summary>
public class BitDataGridPaginationState
{
    public int ItemsPerPage { get; set; } = 10;

    internal int CurrentPageIndex { get; private set; }
    internal int TotalItemCount { get; private set; }
    internal int LastPageIndex => TotalItemCount <= 0 ? 0 : (TotalItemCount - 1) / Math.Max(1, ItemsPerPage);
    internal event Func<Task>? PageChanged;
    internal event Action? TotalChanged;

    internal async Task SetPageAsync(int index)
    {
        CurrentPageIndex = Math.Clamp(index, 0, LastPageIndex);
        foreach (var handler in PageChanged?.GetInvocationList().Cast<Func<Task>>() ?? []) await handler();
    }

    internal void SetTotal(int total)
    {
        TotalItemCount = total;
        if (CurrentPageIndex > LastPageIndex) CurrentPageIndex = LastPageIndex;
        TotalChanged?.Invoke();
    }
}

/// <summary>
/// A &lt;table&gt;: one header cell per column (title, sort toggle when Sortable, Filter below), one row per item
/// of the current page. Items is asked again when a new provider or pagination state is passed, or the page changes.
/// </summary>
public class BitDataGrid<TGridItem> : ComponentBase, IDisposable, IAsyncDisposable
{
    private readonly List<BitDataGridColumnBase<TGridItem>> _columns = [];
    private ICollection<TGridItem> _rows = [];
    private object? _lastItems;
    private BitDataGridPaginationState? _lastPagination;
    private BitDataGridColumnBase<TGridItem>? _sortColumn;
    private bool _sortAscending = true;

    /// <summary>
    /// Items here takes the provider delegate. In Bit.BlazorUI, as in QuickGrid, Items is an
    /// IQueryable the grid pages and sorts itself, and the delegate goes to a separate
    /// ItemsProvider parameter.
    /// </summary>
    [Parameter] public BitDataGridItemsProvider<TGridItem>? Items { get; set; }
    [Parameter] public BitDataGridPaginationState? Pagination { get; set; }
    [Parameter] public bool ResizableColumns { get; set; }
    [Parameter] public RenderFragment? ChildContent { get; set; }

    internal void AddColumn(BitDataGridColumnBase<TGridItem> column)
    {
        if (_columns.Contains(column)) return;
        _columns.Add(column);
        StateHasChanged();
    }

    internal void RemoveColumn(BitDataGridColumnBase<TGridItem> column) => _columns.Remove(column);

    internal void ToggleSort(BitDataGridColumnBase<TGridItem> column)
    {
        _sortAscending = _sortColumn != column || !_sortAscending;
        _sortColumn = column;
    }

    protected override async Task OnParametersSetAsync()
    {
        if (ReferenceEquals(Items, _lastItems) && ReferenceEquals(Pagination, _lastPagination)) return;
        if (_lastPagination is not null) _lastPagination.PageChanged -= ReloadAsync;
        if (Pagination is not null) Pagination.PageChanged += ReloadAsync;
        _lastItems = Items;
        _lastPagination = Pagination;
        await LoadAsync();
    }

    private async Task LoadAsync()
    {
        if (Items is null)
        {
            _rows = [];
            return;
        }
        var start = Pagination is null ? 0 : Pagination.CurrentPageIndex * Pagination.ItemsPerPage;
        var result = await Items(new BitDataGridItemsProviderRequest<TGridItem>(start, Pagination?.ItemsPerPage));
        _rows = result.Items ?? [];
        Pagination?.SetTotal(result.TotalItemCount);
    }

    private async Task ReloadAsync()
    {
        await LoadAsync();
        StateHasChanged();
    }

    private static string AlignStyle(BitDataGridAlign align) => align == BitDataGridAlign.Center ? "text-align:center" : "text-align:start";

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenComponent<CascadingValue<BitDataGrid<TGridItem>>>(0);
        b.AddComponentParameter(1, "Value", this);
        b.AddComponentParameter(2, "IsFixed", true);
        b.AddComponentParameter(3, "ChildContent", ChildContent);
        b.CloseComponent();

        b.OpenElement(10, "table");
        b.AddAttribute(11, "class", "bit-data-grid");
        b.OpenElement(12, "thead");
        b.OpenElement(13, "tr");
        foreach (var column in _columns)
        {
            b.OpenElement(14, "th");
            b.AddAttribute(15, "style", AlignStyle(column.Align) + (ResizableColumns ? ";resize:horizontal;overflow:auto" : ""));
            b.AddContent(16, column.Title);
            column.RenderHeaderExtras(b, this);
            b.CloseElement();
        }
        b.CloseElement();
        b.CloseElement();

        var rows = _sortColumn is null ? _rows
            : _sortAscending ? _rows.OrderBy(_sortColumn.SortKey).ToList() : _rows.OrderByDescending(_sortColumn.SortKey).ToList();
        b.OpenElement(20, "tbody");
        foreach (var row in rows)
        {
            b.OpenElement(21, "tr");
            foreach (var column in _columns)
            {
                b.OpenElement(22, "td");
                b.AddAttribute(23, "style", AlignStyle(column.Align));
                column.RenderCell(b, row);
                b.CloseElement();
            }
            b.CloseElement();
        }
        b.CloseElement();
        b.CloseElement();
    }

    public void Dispose()
    {
        if (_lastPagination is not null) _lastPagination.PageChanged -= ReloadAsync;
    }

    public ValueTask DisposeAsync()
    {
        Dispose();
        return ValueTask.CompletedTask;
    }
}

/// <summary>A column registers itself with the grid around it and renders nothing itself.</summary>
public abstract class BitDataGridColumnBase<TGridItem> : ComponentBase, IDisposable
{
    [CascadingParameter] private BitDataGrid<TGridItem>? Grid { get; set; }

    [Parameter] public string? Title { get; set; }
    [Parameter] public BitDataGridAlign Align { get; set; }

    protected override void OnInitialized() => Grid?.AddColumn(this);

    protected override void BuildRenderTree(RenderTreeBuilder b) { }

    internal abstract void RenderCell(RenderTreeBuilder b, TGridItem item);

    internal virtual object? SortKey(TGridItem item) => null;

    internal virtual void RenderHeaderExtras(RenderTreeBuilder b, BitDataGrid<TGridItem> grid) { }

    public void Dispose() => Grid?.RemoveColumn(this);
}

/// <summary>Shows Property's value; Sortable adds a sort toggle (over the loaded page), Filter shows under the title.</summary>
public class BitDataGridPropertyColumn<TGridItem, TProp> : BitDataGridColumnBase<TGridItem>
{
    private Expression<Func<TGridItem, TProp>>? _compiledFrom;
    private Func<TGridItem, TProp>? _get;

    [Parameter] public Expression<Func<TGridItem, TProp>> Property { get; set; } = default!;
    [Parameter] public bool? Sortable { get; set; }
    [Parameter] public RenderFragment? Filter { get; set; }

    protected override void OnParametersSet()
    {
        if (ReferenceEquals(Property, _compiledFrom)) return;
        _compiledFrom = Property;
        _get = Property?.Compile();
    }

    internal override object? SortKey(TGridItem item) => _get is null ? null : _get(item);

    internal override void RenderCell(RenderTreeBuilder b, TGridItem item) => b.AddContent(0, _get is null ? null : _get(item)?.ToString());

    internal override void RenderHeaderExtras(RenderTreeBuilder b, BitDataGrid<TGridItem> grid)
    {
        if (Sortable == true)
        {
            b.OpenElement(30, "button");
            b.AddAttribute(31, "type", "button");
            b.AddAttribute(32, "class", "bit-data-grid-sort");
            b.AddAttribute(33, "onclick", EventCallback.Factory.Create(grid, () => grid.ToggleSort(this)));
            b.AddContent(34, "⇅");
            b.CloseElement();
        }
        if (Filter is not null)
        {
            b.OpenElement(35, "div");
            b.AddAttribute(36, "class", "bit-data-grid-filter");
            b.AddContent(37, Filter);
            b.CloseElement();
        }
    }
}

public class BitDataGridTemplateColumn<TGridItem> : BitDataGridColumnBase<TGridItem>
{
    [Parameter] public RenderFragment<TGridItem>? ChildContent { get; set; }

    internal override void RenderCell(RenderTreeBuilder b, TGridItem item) => b.AddContent(0, ChildContent?.Invoke(item));
}

/// <summary>Previous/next buttons and "page X of Y (N items)" for a pagination state.</summary>
public class BitDataGridPaginator : ComponentBase, IDisposable
{
    private BitDataGridPaginationState? _subscribed;

    [Parameter] public BitDataGridPaginationState State { get; set; } = default!;

    protected override void OnParametersSet()
    {
        if (ReferenceEquals(State, _subscribed)) return;
        if (_subscribed is not null) _subscribed.TotalChanged -= OnTotalChanged;
        _subscribed = State;
        if (State is not null) State.TotalChanged += OnTotalChanged;
    }

    private void OnTotalChanged() => _ = InvokeAsync(StateHasChanged);

    private RenderFragment PageButton(string text, int target, bool disabled)
    {
        return b =>
        {
            b.OpenElement(1, "button");
            b.AddAttribute(2, "type", "button");
            b.AddAttribute(3, "disabled", disabled);
            b.AddAttribute(4, "onclick", EventCallback.Factory.Create(this, () => State.SetPageAsync(target)));
            b.AddContent(5, text);
            b.CloseElement();
        };
    }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        if (State is null) return;
        var page = State.CurrentPageIndex;
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", "bit-data-grid-paginator");
        b.AddContent(10, PageButton("‹", page - 1, page <= 0));
        b.OpenElement(20, "span");
        b.AddContent(21, $"{page + 1} / {State.LastPageIndex + 1} ({State.TotalItemCount})");
        b.CloseElement();
        b.AddContent(30, PageButton("›", page + 1, page >= State.LastPageIndex));
        b.CloseElement();
    }

    public void Dispose()
    {
        if (_subscribed is not null) _subscribed.TotalChanged -= OnTotalChanged;
    }
}
