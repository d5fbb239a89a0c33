/*
 * Handles the forgot-password form: each submit asks the accounts controller for a reset, then
 * opens the reset-token information page with the entered email appended to its route, whether or
 * not the server found that email.
 */
using System.Net;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Shared.Dtos.Identity;

namespace ObroZa.Client.Core.Components.Pages.Identity;

[Route("/forgot-password")]
public partial class ForgetPassword : AppComponentBase
{
    [AutoInject] private IAccountsController accountsController = default!;

    private ForgotPasswordDto ForgetPasswordDto = new();

    private bool isBusy;
    private bool showLoginPageLink;

    private string? errorMessage;
    private string? infoMessage;

    private void GoSignIn()
        => NavigationManager.NavigateTo(Routes.Login);

    private async Task OnFormSubmit()
    {
        // Clears messages from an earlier attempt so a stale one doesn't show during the new
        // request.
        errorMessage=null;
        infoMessage=null;
        isBusy = true;
        try
        {
            await accountsController.ForgotPassword2(ForgetPasswordDto);
            NavigationManager.NavigateTo(Routes.ResetPasswordTokenInformation + ForgetPasswordDto.Email, replace: false);
            infoMessage = null;
       
        }
        catch (HttpRequestException e) when (e.StatusCode is HttpStatusCode.NotFound)
        {
            // continue as on success, don't leak user email existence to protect users privacy
            NavigationManager.NavigateTo(Routes.ResetPasswordTokenInformation + ForgetPasswordDto.Email, replace: false);
        }
        finally
        {
            // Runs on every exit, so the busy flag resets even when an error other than 404
            // propagates.
            isBusy = false;
        }
    }
}
