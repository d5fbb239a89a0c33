// Stand-in for Bit.BlazorUI (not served on NuGet): the item, class-style and name-selector types the project builds.
namespace Bit.BlazorUI;

public class BitDropdownItem<TValue>
{
    public string? Text { get; set; }
    public TValue? Value { get; set; }
}

public class BitBreadcrumbItem
{
    public string? Text { get; set; }
    public string Key { get; set; } = string.Empty;
    public Action<BitBreadcrumbItem>? OnClick { get; set; }
}

public class BitButtonClassStyles
{
    public string? Root { get; set; }
    public string? Icon { get; set; }
}

public class BitActionButtonClassStyles
{
    public string? Root { get; set; }
    public string? Icon { get; set; }
    public string? Content { get; set; }
}

/// <summary>Where a choice-group item's text and value come from: a property name or a selector.</summary>
public class BitNameSelectorPair<TItem, TProp>
{
    public string? Name { get; set; }
    public Func<TItem, TProp>? Selector { get; set; }

    internal TProp? Get(TItem item)
    {
        if (Selector is not null) return Selector(item);
        var value = Name is null ? null : typeof(TItem).GetProperty(Name)?.GetValue(item);
        return value is TProp p ? p : default;
    }
}

public class BitChoiceGroupNameSelectors<TItem, TValue>
{
    public BitNameSelectorPair<TItem, string?> Text { get; set; } = new();
    public BitNameSelectorPair<TItem, TValue?> Value { get; set; } = new();
    public string? Index { get; set; }
}
