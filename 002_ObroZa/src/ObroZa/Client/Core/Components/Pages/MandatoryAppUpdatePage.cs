/*
 * Blazor page served at /mandatoryupdate, optionally with a cloud version segment, that reads the
 * running app's version from the device coordinator during initialization.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages;

[Route("/mandatoryupdate")]
[Route("/mandatoryupdate/{CloudVersion?}")]
public partial class MandatoryAppUpdatePage : AppComponentBase
{
    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator { get; set; } = default!;

    /// <summary>
    /// Bound from the optional route segment; null when no segment is given.
    /// </summary>
    [Parameter] public string? CloudVersion { get; set; }

    string currentVersion = default!;
    protected override async Task OnInitAsync()
    {
        // Set before base initialization runs.
        currentVersion = (await bitDeviceCoordinator.GetAppVersionAsync()).ToString();

        await base.OnInitAsync();
    }
}
