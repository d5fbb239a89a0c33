namespace ObroZa.Client.Core.Components;

/// <summary>
/// Sends a user who is not signed in to the sign-in page.
/// </summary>
public class RedirectToSignIn : ComponentBase
{
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;

    protected override void OnInitialized() => NavigationManager.NavigateTo(Routes.SignIn);
}
