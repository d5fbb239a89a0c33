/*
 * Loads a document from a container whenever the Path parameter changes, keeps it as a base64 PDF
 * data URI, and renders a wrapping element holding a BitButton. Each parameter set compares Path
 * with the last path loaded. On a change it opens the container, reads the file the container
 * names, and closes the container before publishing a pub-sub message.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Components.Pages.Players;

[Authorize]
public partial class PdfViewer : AppComponentBase
{
    [AutoInject] IContainerService container = default!;

    private string? _pdfContent;

    /// <summary>
    /// Last path loaded, so that setting parameters again with the same Path skips the reload.
    /// </summary>
    private string? _lastPath;

    [Parameter]
    public EventCallback OnToggleSidebarClick { get; set; }

    [Parameter]
    public string? Path { get; set; }

    protected override async Task OnInitAsync()
    {
        await base.OnInitAsync();
    }

    protected override async Task OnParamsSetAsync()
    {
        if (_lastPath != Path)
        {
            _lastPath = Path;

            container.Open(Path, StringTable.juv(33837), false);
            // The file name is read from the container only after Open, so Open must run first.
            var filename = container.filename;

            Stream result = container.OpenFile(filename, StringTable.juv(33837), "");
            MemoryStream ms = new MemoryStream();
            result.CopyTo(ms);
            ms.Seek(0, SeekOrigin.Begin);
            // The whole file is buffered before encoding; every 3 bytes become 4 base64
            // characters.
            _pdfContent = "data:application/pdf;base64," + Convert.ToBase64String(ms.ToArray());
            result.Close();

            container.Close(false);

            PubSubService.Publish(StringTable.juv(34269), true);
            await base.OnParamsSetAsync();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringTable.juv(40424));
        builder.AddAttribute(1, StringTable.juv(40212), StringTable.juv(40218));
        builder.AddAttribute(2, StringTable.juv(40231));
        builder.OpenComponent<BitButton>(3);
        builder.AddComponentParameter(4, StringTable.juv(40399), StringTable.juv(40245));
        builder.AddComponentParameter(5, StringTable.juv(40428), StringTable.juv(40402));
        // Button clicks are forwarded to the parent through OnToggleSidebarClick.
        builder.AddComponentParameter(6, StringTable.juv(40391), EventCallback.Factory.Create<MouseEventArgs>(this, OnToggleSidebarClick));
        builder.AddComponentParameter(7, StringTable.juv(40203), StringTable.juv(40311));
        builder.AddComponentParameter(8, StringTable.juv(40385), (BitColor?)BitColor.Info);
        builder.CloseComponent();
        builder.CloseElement();
    }
}
