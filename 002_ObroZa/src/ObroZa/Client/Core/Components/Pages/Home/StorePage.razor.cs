/*
 * Routable page at /store that redirects to the address in url as soon as it initializes.
 */
using Microsoft.AspNetCore.Components;

namespace ObroZa.Client.Core.Components.Pages.Home;

[Route("/store")]
public partial class StorePage : AppComponentBase
{

    [AutoInject] NavigationManager navigationManager = default!;

    private string url = "";

    protected override async Task OnInitAsync()
    {
        // forceLoad makes the browser perform a full page load rather than a client-side route
        // change.
        navigationManager.NavigateTo(url, forceLoad: true);
    }

}
