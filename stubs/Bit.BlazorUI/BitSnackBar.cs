// Stand-in for Bit.BlazorUI (not served on NuGet): a list of dismissable messages added by Show.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Bit.BlazorUI;

/// <summary>Shows each message given to Show until dismissed. An instance that is never rendered only keeps them.</summary>
public class BitSnackBar : ComponentBase
{
    private readonly List<(string Title, string? Body, BitSnackBarType Type)> _messages = [];
    private bool _attached;

    protected override void OnInitialized() => _attached = true;

    public Task Show(string title, string? body, BitSnackBarType type)
    {
        _messages.Add((title, body, type));
        return _attached ? InvokeAsync(StateHasChanged) : Task.CompletedTask;
    }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        b.OpenElement(0, "div");
        b.AddAttribute(1, "class", "bit-snack-bar");
        foreach (var message in _messages.ToList())
        {
            b.OpenElement(2, "div");
            b.AddAttribute(3, "class", $"bit-snack-bar-item bit-snack-bar-item--{message.Type.ToString().ToLowerInvariant()}");
            b.AddAttribute(4, "role", "alert");
            b.OpenElement(5, "strong");
            b.AddContent(6, message.Title);
            b.CloseElement();
            b.OpenElement(7, "span");
            b.AddContent(8, message.Body);
            b.CloseElement();
            b.OpenElement(9, "button");
            b.AddAttribute(10, "type", "button");
            b.AddAttribute(11, "onclick", EventCallback.Factory.Create(this, () => _messages.Remove(message)));
            b.AddContent(12, "×");
            b.CloseElement();
            b.CloseElement();
        }
        b.CloseElement();
    }
}
