/*
 * An authorized page at /couponcode that submits the entered coupon code, with the user's access
 * token, to the product activation service and turns the outcome into a colored message.
 * OnEditCompleted copies the code into a new DTO, awaits the service and sets responseColor,
 * responseMessage and isFinished. The isLoading flag blocks overlapping submissions. Goto moves to
 * the home route afterwards.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Components.Pages;

[Route("/couponcode")]
[Authorize]
public partial class CouponCodeActivation : AppComponentBase
{
    [AutoInject] private IStorageService storage = default!;
    [AutoInject] IAuthTokenProvider authToken = default!;
    [AutoInject] private NavigationManager navigationManager = default!;
    [AutoInject] private IBitDeviceCoordinator deviceCoordinator = default!;
    [AutoInject] private IProductActivationService productActivationService = default!;
    private bool isLoading;
    private bool isFinished;
    private bool isCouponCodeSucceeded;
    private string? responseMessage;
    private BitColor responseColor;
    private ActivateCouponCodeDto model = new();
    private ActivateCouponCodeDto context = new();

    private async Task OnEditCompleted()
    {
        // A call made while a request is still running returns at once and leaves all state
        // unchanged.
        if (isLoading) return;
        try
        {
            isLoading = true;
            // Clears the previous outcome so an old message is not shown during the new request.
            responseMessage = null;
            var dto = new ActivateCouponCodeDto
            {
                CouponCode = model.CouponCode
            };
            var token = await authToken.GetAccessTokenAsync();
            var result = await productActivationService.ActivateCouponCode(dto, token!);
            // Any non-null result counts as success; a null result becomes the generic activation
            // error.
            if (result != null)
            {
                responseColor = BitColor.Success;
                responseMessage = Localizer[nameof(AppStrings.CouponCodeActivationSucceeded)];
                isCouponCodeSucceeded = true;
            }
            else
            {
                responseColor = BitColor.Error;
                responseMessage = ObroZa.Shared.Resources.AppStrings.CouponCodeActivationError;
            }
            isFinished = true;
        }
        catch (Exception e)
        {
            // Failures are classified by whether the exception message contains a resource string.
            // The first matching check wins, and any other exception is reported as an incorrect
            // coupon code.
            if (e.Message.Contains(ObroZa.Shared.Resources.AppStrings.CouponCodeExceeded))
            {
                responseColor = BitColor.Warning;
                responseMessage = ObroZa.Shared.Resources.AppStrings.CouponCodeActivationExceed;
                isFinished = true;
            }
            else if (e.Message.Contains(ObroZa.Shared.Resources.AppStrings.CouponCodeExpired))
            {
                responseColor = BitColor.Warning;
                responseMessage = ObroZa.Shared.Resources.AppStrings.CouponCodeExpire;
                isFinished = true;
            }
            else if (e.Message.Contains(ObroZa.Shared.Resources.AppStrings.AlreadyActivated))
            {
                responseColor = BitColor.Warning;
                responseMessage = ObroZa.Shared.Resources.AppStrings.ProductExists;
                isFinished = true;
            }
            else
            {
                responseColor = BitColor.Error;
                responseMessage = ObroZa.Shared.Resources.AppStrings.InCorrectCouponCode;
                isFinished = true;
            }
        }
        finally
        {
            // Runs after success and after a caught failure, so the guard at the top lets later
            // submissions through.
            isLoading = false;
        }
    }

    private async Task Goto()
    {
        // Interpolating true gives the path "home/True"; forceLoad false keeps navigation
        // client-side.
        navigationManager.NavigateTo($"home/{true}", forceLoad: false);
    }
}
