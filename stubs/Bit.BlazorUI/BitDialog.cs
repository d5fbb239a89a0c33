// Stand-in for Bit.BlazorUI (not served on NuGet): a dialog shown while IsOpen, with OK/Cancel/close.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Bit.BlazorUI;

/// <summary>
/// While IsOpen: an overlay (unless IsModeless; a click on it closes unless IsBlocking) and a box with
/// Title, Subtitle, Message, ChildContent, an OK button (OnOk) and, when OnCancel is given and not
/// IsAlert, a Cancel button. Every way out closes it: IsOpen false, then IsOpenChanged.
/// </summary>
public class BitDialog : ComponentBase
{
    private bool _attached;

    [Parameter] public string? Id { get; set; }
    [Parameter] public string? Title { get; set; }
    [Parameter] public string? Subtitle { get; set; }
    [Parameter] public string? Message { get; set; }
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public bool IsOpen { get; set; }
    [Parameter] public EventCallback<bool> IsOpenChanged { get; set; }
    [Parameter] public bool IsBlocking { get; set; }
    [Parameter] public bool IsModeless { get; set; }
    [Parameter] public bool IsAlert { get; set; }
    [Parameter] public bool ShowCloseButton { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnOk { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnCancel { get; set; }

    protected override void OnInitialized() => _attached = true;

    /// <summary>Closes the dialog; safe on an instance that was never rendered.</summary>
    public async Task CloseDialog()
    {
        if (!IsOpen) return;
        IsOpen = false;
        await IsOpenChanged.InvokeAsync(false);
        if (_attached) StateHasChanged();
    }

    private async Task OkAsync(MouseEventArgs e)
    {
        await OnOk.InvokeAsync(e);
        await CloseDialog();
    }

    private async Task CancelAsync(MouseEventArgs e)
    {
        await OnCancel.InvokeAsync(e);
        await CloseDialog();
    }

    private RenderFragment Button(string css, string text, Func<MouseEventArgs, Task> onClick)
    {
        return b =>
        {
            b.OpenElement(1, "button");
            b.AddAttribute(2, "type", "button");
            b.AddAttribute(3, "class", css);
            b.AddAttribute(4, "onclick", EventCallback.Factory.Create(this, onClick));
            b.AddContent(5, text);
            b.CloseElement();
        };
    }

    private RenderFragment? Text(string tag, string css, string? text)
    {
        if (string.IsNullOrEmpty(text)) return null;
        return b =>
        {
            b.OpenElement(1, tag);
            b.AddAttribute(2, "class", css);
            b.AddContent(3, text);
            b.CloseElement();
        };
    }

    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        if (!IsOpen) return;
        if (!IsModeless)
        {
            b.OpenElement(0, "div");
            b.AddAttribute(1, "class", "bit-dialog-overlay");
            b.AddAttribute(2, "style", "position:fixed;inset:0;background:rgba(0,0,0,.4);z-index:1000");
            if (!IsBlocking) b.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseDialog));
            b.CloseElement();
        }
        b.OpenElement(4, "div");
        b.AddAttribute(5, "id", Id);
        b.AddAttribute(6, "class", "bit-dialog");
        b.AddAttribute(7, "role", IsAlert ? "alertdialog" : "dialog");
        b.AddAttribute(8, "style", "position:fixed;top:50%;left:50%;transform:translate(-50%,-50%);z-index:1001;"
                                   + "background:#fff;color:#000;padding:1em;min-width:280px;max-width:90vw;box-shadow:0 4px 16px rgba(0,0,0,.3)");
        if (ShowCloseButton) b.AddContent(10, Button("bit-dialog-close", "×", _ => CloseDialog()));
        b.AddContent(20, Text("h2", "bit-dialog-title", Title));
        b.AddContent(30, Text("h3", "bit-dialog-subtitle", Subtitle));
        b.AddContent(40, Text("p", "bit-dialog-message", Message));
        b.AddContent(50, ChildContent);
        b.OpenElement(51, "div");
        b.AddAttribute(52, "class", "bit-dialog-buttons");
        b.AddContent(60, Button("bit-dialog-ok", "OK", OkAsync));
        if (OnCancel.HasDelegate && !IsAlert) b.AddContent(70, Button("bit-dialog-cancel", "Cancel", CancelAsync));
        b.CloseElement();
        b.CloseElement();
    }
}
