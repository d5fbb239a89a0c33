// Stand-in for Bit.BlazorUI (not served on NuGet): buttons, text, labels, icons, stacks and other plain wrappers.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Bit.BlazorUI;

/// <summary>A &lt;button&gt;: Icon (a CSS class) and IconName before ChildContent.</summary>
public class BitButton : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public string? Style { get; set; }
    [Parameter] public string? Icon { get; set; }
    [Parameter] public string? IconName { get; set; }
    [Parameter] public BitSize? Size { get; set; }
    [Parameter] public BitVariant? Variant { get; set; }
    [Parameter] public BitButtonType? ButtonType { get; set; }
    [Parameter] public BitVisibility Visibility { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "button");
        b.AddAttribute(1, "type", ButtonType switch { BitButtonType.Submit => "submit", BitButtonType.Reset => "reset", _ => "button" });
        b.AddAttribute(2, "class", BitCss.Join("bit-button", BitCss.Mod("bit-button", Size), BitCss.Mod("bit-button", Variant), Class));
        b.AddAttribute(3, "style", BitCss.Style(Style, Visibility));
        b.AddAttribute(4, "onclick", OnClick);
        if (!string.IsNullOrEmpty(Icon))
        {
            b.OpenElement(5, "i");
            b.AddAttribute(6, "class", Icon);
            b.CloseElement();
        }
        b.AddContent(7, BitCss.Icon(IconName, ChildContent is null));
        b.AddContent(11, ChildContent);
        b.CloseElement();
    }
}

/// <summary>A borderless &lt;button&gt; with an icon, a title and its content.</summary>
public class BitActionButton : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public string? IconName { get; set; }
    [Parameter] public string? Title { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "button");
        b.AddAttribute(1, "type", "button");
        b.AddAttribute(2, "class", "bit-action-button");
        b.AddAttribute(3, "title", Title);
        b.AddAttribute(4, "onclick", OnClick);
        b.AddContent(5, BitCss.Icon(IconName, false));
        b.AddContent(9, ChildContent);
        b.CloseElement();
    }
}

/// <summary>Text in a tag chosen from Typography: h5, h6 (H6 and Subtitle1) or p.</summary>
public class BitText : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public BitTypography? Typography { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, Typography switch { BitTypography.H5 => "h5", BitTypography.H6 or BitTypography.Subtitle1 => "h6", _ => "p" });
        b.AddAttribute(1, "class", BitCss.Join("bit-text", BitCss.Mod("bit-text", Typography), Class));
        b.AddContent(2, ChildContent);
        b.CloseElement();
    }
}

public class BitLabel : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public string? Style { get; set; }
    [Parameter] public BitVisibility Visibility { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "label");
        b.AddAttribute(1, "class", BitCss.Join("bit-label", Class));
        b.AddAttribute(2, "style", BitCss.Style(Style, Visibility));
        b.AddContent(3, ChildContent);
        b.CloseElement();
    }
}

/// <summary>An &lt;i&gt; showing its icon name; other attributes (e.g. dir) pass through.</summary>
public class BitIcon : ComponentBase
{
    [Parameter] public string? IconName { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public string? Style { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }
    [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? UnknownAttributes { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "i");
        b.AddMultipleAttributes(1, UnknownAttributes);
        b.AddAttribute(2, "class", BitCss.Join("bit-icon", IconName is null ? null : $"bit-icon--{IconName}", Class));
        b.AddAttribute(3, "style", Style);
        b.AddAttribute(4, "title", IconName);
        b.AddAttribute(5, "onclick", OnClick);
        // The icon name is written out as the element's text and as its title here; in
        // Bit.BlazorUI the icon comes from its icon-font class and the element has no text.
        b.AddContent(6, IconName);
        b.CloseElement();
    }
}

/// <summary>A flex box: a row when Horizontal, else a column.</summary>
public class BitStack : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public bool Horizontal { get; set; }
    [Parameter] public bool Wrap { get; set; }
    [Parameter] public BitAlignment? Alignment { get; set; }
    [Parameter] public BitAlignment? HorizontalAlign { get; set; }
    [Parameter] public BitAlignment? VerticalAlign { get; set; }
    [Parameter] public string? Style { get; set; }

    private static string? Flex(BitAlignment? a) => a switch
    {
        BitAlignment.Start => "flex-start",
        BitAlignment.Center => "center",
        BitAlignment.End => "flex-end",
        _ => null
    };

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        var main = Flex((Horizontal ? HorizontalAlign : VerticalAlign) ?? Alignment);
        var cross = Flex((Horizontal ? VerticalAlign : HorizontalAlign) ?? Alignment);
        var style = $"display:flex;flex-direction:{(Horizontal ? "row" : "column")}"
                    + (Wrap ? ";flex-wrap:wrap" : "")
                    + (main is null ? "" : $";justify-content:{main}")
                    + (cross is null ? "" : $";align-items:{cross}")
                    + (string.IsNullOrEmpty(Style) ? "" : ";" + Style);
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", "bit-stack");
        b.AddAttribute(2, "style", style);
        b.AddContent(3, ChildContent);
        b.CloseElement();
    }
}

/// <summary>Its content, with the tooltip text as the title shown on hover.</summary>
public class BitTooltip : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public string? Content { get; set; }
    [Parameter] public bool? HideArrow { get; set; }
    [Parameter] public BitTooltipPosition? TooltipPosition { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "span");
        b.AddAttribute(1, "class", BitCss.Join("bit-tooltip", BitCss.Mod("bit-tooltip", TooltipPosition), HideArrow == true ? "bit-tooltip--no-arrow" : null));
        b.AddAttribute(2, "title", Content);
        b.AddContent(3, ChildContent);
        b.CloseElement();
    }
}

public class BitSpinnerLoading : ComponentBase
{
    [Parameter] public BitSize? Size { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", BitCss.Join("bit-spinner-loading", BitCss.Mod("bit-spinner-loading", Size)));
        b.AddAttribute(2, "role", "status");
        // This stub shows only this text, with no animation; Bit.BlazorUI's BitSpinnerLoading
        // draws an animated spinner.
        b.AddContent(3, "Loading…");
        b.CloseElement();
    }
}

/// <summary>A &lt;progress&gt; out of 100 with its label, percentage and description.</summary>
public class BitProgress : ComponentBase
{
    [Parameter] public double Value { get; set; }
    [Parameter] public string? Label { get; set; }
    [Parameter] public string? Description { get; set; }
    [Parameter] public bool ShowPercentNumber { get; set; }
    [Parameter] public string? Height { get; set; }
    [Parameter] public bool HasThumb { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public string? Style { get; set; }
    [Parameter] public BitVisibility Visibility { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", BitCss.Join("bit-progress", HasThumb ? "bit-progress--thumb" : null, Class));
        b.AddAttribute(2, "style", BitCss.Style(Style, Visibility));
        if (!string.IsNullOrEmpty(Label))
        {
            b.OpenElement(3, "label");
            b.AddContent(4, Label);
            b.CloseElement();
        }
        b.OpenElement(5, "progress");
        b.AddAttribute(6, "max", "100");
        b.AddAttribute(7, "value", BitCss.Num(Value));
        b.AddAttribute(8, "style", Height is null ? null : $"height:{Height}");
        b.CloseElement();
        if (ShowPercentNumber)
        {
            b.OpenElement(9, "span");
            b.AddContent(10, $"{Math.Round(Value)}%");
            b.CloseElement();
        }
        if (!string.IsNullOrEmpty(Description))
        {
            b.OpenElement(11, "div");
            b.AddAttribute(12, "class", "bit-progress-description");
            b.AddContent(13, Description);
            b.CloseElement();
        }
        b.CloseElement();
    }
}

/// <summary>All its parameters are passed under hidden names, so it takes none: an empty &lt;img&gt;.</summary>
public class BitImage : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "img");
        b.AddAttribute(1, "class", "bit-image");
        b.CloseElement();
    }
}

/// <summary>Base of the plain wrappers whose parameters are hidden: a div with its content.</summary>
public abstract class BitWrapper(string cssClass) : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", cssClass);
        b.AddContent(2, ChildContent);
        b.CloseElement();
    }
}

public class BitMessage() : BitWrapper("bit-message");
public class BitCard() : BitWrapper("bit-card");
public class BitPanel() : BitWrapper("bit-panel");
/// <summary>
/// The content is always rendered here; in Bit.BlazorUI an accordion has a title header and shows
/// its content only while expanded.
/// </summary>
public class BitAccordion() : BitWrapper("bit-accordion")
{
    [Parameter] public string? Id { get; set; }
}
/// <summary>
/// The content is always rendered here; Bit.BlazorUI's BitModal renders its content only while
/// IsOpen is true, as an overlay.
/// </summary>
public class BitModal() : BitWrapper("bit-modal");
