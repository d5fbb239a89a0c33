/*
 * Shows a PDF page to an authorized user and, when a second screen is not allowed, watches how
 * many screens are active. OnInitAsync resolves the file location, publishes PDF_LOADED as true,
 * waits one second, then starts a timer through HandleDualScreen. Each tick counts the screens. If
 * there is more than one, it opens the warning dialog, checks again five seconds later, and calls
 * Back if the count is still above one. Back and Dispose both stop the timer, and Dispose also
 * publishes PDF_LOADED as false.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Bit.BlazorUI;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using System.ComponentModel.DataAnnotations.Schema;
using static System.Net.Mime.MediaTypeNames;
using Task = System.Threading.Tasks.Task;

namespace ObroZa.Client.Core.Components.Pages.Players;

[Authorize]
[Route("/pdfpage/{IsEncryptedFile:bool}/{AllowSecondScreen:bool}")]
public partial class PdfViewerPage : AppComponentBase
{

    [AutoInject] IContainerService containerService = default!;

    [Parameter]
    public bool IsEncryptedFile { get; set; }

    [Parameter]
    public bool AllowSecondScreen { get; set; }

    [AutoInject] IFilePlayerService filePlayerService = default!;
    [AutoInject] IBitDeviceCoordinator bitDeviceCoordinator = default!;


    private string chemin;
    private System.Threading.Timer timer = null;
    private const int CHECK_DELAY_MS = 1000; // Délai initial
    private const int MAX_RETRY_ATTEMPTS = 5;
    private bool isPopupOpen;
    private string popupTitle;
    private string popupSubtitle;
    protected override async Task OnInitAsync()
    {
        // An unencrypted file gets its URI from filePlayerService, while an encrypted one keeps
        // the constant path as is.
        chemin = IsEncryptedFile == false ? await filePlayerService.GetPdfUri(AppConstants.LocalFilePath, containerService) : AppConstants.LocalFilePath;

        PubSubService.Publish(MessageNames.PDF_LOADED, true);

        await Task.Delay(CHECK_DELAY_MS);

        HandleDualScreen();


        await base.OnInitAsync();


    }
    private void HandleDualScreen()
    {
        if (!AllowSecondScreen)
        {
            // A due time of 0 runs the first check at once and then every 1000 ms on a thread-pool
            // thread. When AllowSecondScreen is true the timer stays null.
            timer = new System.Threading.Timer(CheckActiveScreens, null, 0, CHECK_DELAY_MS);
        }
    }

    private async void CheckActiveScreens(object state)
    {
        try
        {
            if (await bitDeviceCoordinator.GetActiveScreens() > 1)
            {
                ShowPopup();

                // The user has five seconds to drop the extra screen before the count is taken
                // again.
                await Task.Delay(5000);
                if (await bitDeviceCoordinator.GetActiveScreens() > 1)
                {
                    await InvokeAsync(Back);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only written to the console, so the timer keeps firing.
            Console.WriteLine($"Erreur lors de la vérification des écrans : {ex.Message}");
        }
    }
    private void ShowPopup()
    {
        // The caller runs on the timer thread, so the field changes and the re-render are sent to
        // the component's dispatcher.
        InvokeAsync(() =>
        {
            popupTitle = "WARNINING";
            popupSubtitle = "YOU CANNOT OPEN CONTENT ON TWO MONITOR AT SAME TIME";
            isPopupOpen = true;
            StateHasChanged();

        });
    }

    public async Task Back()
    {
        await JSRuntime.InvokeVoidAsync("ControlFullScreen", []);
        CleanupTimer();
    }

    public override void Dispose()
    {

        // Publishing false here matches the true published in OnInitAsync.
        filePlayerService.CloseAsync();
        PubSubService.Publish(MessageNames.PDF_LOADED, false);
        CleanupTimer();
        base.Dispose();

    }

    private void CleanupTimer()
    {
        if (timer != null)
        {
            // Changing the timer to Infinite stops further callbacks before it is disposed.
            // Setting it to null makes a second call, from Back and then Dispose, do nothing.
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            timer.Dispose();
            timer = null;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, nameof(PageTitle.ChildContent), (RenderFragment)(titleBuilder => titleBuilder.AddContent(2, "Pdf viewer")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "<div class=\"pdf-viewer\"></div>");
        builder.OpenComponent<BitDialog>(4);
        builder.AddComponentParameter(5, nameof(BitDialog.Message), popupSubtitle);
        builder.AddComponentParameter(6, nameof(BitDialog.Title), popupTitle);
        builder.AddComponentParameter(7, nameof(BitDialog.IsOpen), isPopupOpen);
        // Writing the dialog's open state back to isPopupOpen keeps a close made in the dialog on
        // the next render.
        builder.AddComponentParameter(8, nameof(BitDialog.IsOpenChanged), EventCallback.Factory.Create<bool>(this, value => isPopupOpen = value));
        builder.CloseComponent();
    }
}
