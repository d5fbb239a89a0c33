// Stand-in for Bit.BlazorUI (not served on NuGet): text field, search box and choice group, bound two-way through Value.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Bit.BlazorUI;

/// <summary>A labelled &lt;input&gt;; @bind-Value works (updated on change).</summary>
public class BitTextField : ComponentBase
{
    [Parameter] public string? Label { get; set; }
    [Parameter] public string? DisplayName { get; set; }
    [Parameter] public BitInputType? InputType { get; set; }
    [Parameter] public bool Required { get; set; }
    [Parameter] public string? Value { get; set; }
    [Parameter] public EventCallback<string?> ValueChanged { get; set; }
    /// <summary>
    /// This stub only accepts ValueExpression and never reads it, so no EditContext hears of
    /// changes and no validation state follows. Bit.BlazorUI's inputs, like Blazor's InputBase,
    /// build a field identifier from it and notify the EditContext.
    /// </summary>
    [Parameter] public Expression<Func<string?>>? ValueExpression { get; set; }

    private async Task SetAsync(ChangeEventArgs e)
    {
        Value = e.Value?.ToString();
        await ValueChanged.InvokeAsync(Value);
    }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "label");
        b.AddAttribute(1, "class", "bit-text-field");
        if (!string.IsNullOrEmpty(Label))
        {
            b.OpenElement(2, "span");
            b.AddContent(3, Label);
            b.CloseElement();
        }
        b.OpenElement(4, "input");
        b.AddAttribute(5, "type", InputType switch { BitInputType.Password => "password", BitInputType.Email => "email", _ => "text" });
        b.AddAttribute(6, "value", Value);
        b.AddAttribute(7, "required", Required);
        b.AddAttribute(9, "aria-label", DisplayName);
        b.AddAttribute(10, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, SetAsync));
        b.CloseElement();
        b.CloseElement();
    }
}

/// <summary>A search &lt;input&gt; updated as the user types; UnknownAttributes go on the input.</summary>
public class BitSearchBox : ComponentBase
{
    [Parameter] public string? Placeholder { get; set; }
    [Parameter] public string? Value { get; set; }
    [Parameter] public EventCallback<string?> ValueChanged { get; set; }
    [Parameter] public Expression<Func<string?>>? ValueExpression { get; set; }
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object>? UnknownAttributes { get; set; }

    private async Task SetAsync(ChangeEventArgs e)
    {
        Value = e.Value?.ToString();
        await ValueChanged.InvokeAsync(Value);
    }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", "bit-search-box");
        b.OpenElement(2, "input");
        b.AddMultipleAttributes(3, UnknownAttributes);
        b.AddAttribute(4, "type", "search");
        b.AddAttribute(5, "placeholder", Placeholder);
        b.AddAttribute(6, "value", Value);
        b.AddAttribute(7, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, SetAsync));
        b.CloseElement();
        b.CloseElement();
    }
}

/// <summary>
/// Radio buttons over Items. An item's value comes from NameSelectors.Value (selector or property name),
/// else, for int values, from its index; its text from NameSelectors.Text or ItemLabelTemplate; ItemTemplate
/// adds a body. No page renders it directly: the project's ChoiceGroupRenderer (missing) is its caller.
/// </summary>
public class BitChoiceGroup<TItem, TValue> : ComponentBase
{
    private readonly string _name = "bit-cg-" + Guid.NewGuid().ToString("N");

    [Parameter] public IEnumerable<TItem>? Items { get; set; }
    [Parameter] public BitChoiceGroupNameSelectors<TItem, TValue>? NameSelectors { get; set; }
    [Parameter] public TValue? Value { get; set; }
    [Parameter] public TValue? DefaultValue { get; set; }
    [Parameter] public EventCallback<TValue?> ValueChanged { get; set; }
    [Parameter] public Expression<Func<TValue?>>? ValueExpression { get; set; }
    [Parameter] public RenderFragment<TItem>? ItemLabelTemplate { get; set; }
    [Parameter] public RenderFragment<TItem>? ItemTemplate { get; set; }

    private TValue? ValueOf(TItem item, int index)
    {
        var selector = NameSelectors?.Value;
        if (selector?.Selector is not null || selector?.Name is not null) return selector.Get(item);
        return index is TValue i ? i : default;
    }

    private async Task SelectAsync(TValue? value)
    {
        Value = value;
        await ValueChanged.InvokeAsync(value);
    }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        var current = EqualityComparer<TValue?>.Default.Equals(Value, default) ? DefaultValue : Value;
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", "bit-choice-group");
        b.AddAttribute(2, "role", "radiogroup");
        var index = 0;
        foreach (var item in Items ?? [])
        {
            var value = ValueOf(item, index++);
            b.OpenElement(3, "label");
            b.AddAttribute(4, "class", "bit-choice-group-item");
            b.OpenElement(5, "input");
            b.AddAttribute(6, "type", "radio");
            b.AddAttribute(7, "name", _name);
            b.AddAttribute(8, "checked", EqualityComparer<TValue?>.Default.Equals(value, current));
            b.AddAttribute(9, "onchange", EventCallback.Factory.Create(this, () => SelectAsync(value)));
            b.CloseElement();
            if (ItemLabelTemplate is not null) b.AddContent(10, ItemLabelTemplate(item));
            else b.AddContent(11, NameSelectors?.Text.Get(item) ?? item?.ToString());
            if (ItemTemplate is not null) b.AddContent(12, ItemTemplate(item));
            b.CloseElement();
        }
        b.CloseElement();
    }
}
