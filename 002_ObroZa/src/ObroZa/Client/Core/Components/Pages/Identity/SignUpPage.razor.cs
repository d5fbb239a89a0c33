/*
 * Blazor page at /sign-up that fills a calling-code dropdown on init and submits a sign-up
 * request. On submit it sends an adjusted copy of the form model to the account controller. On
 * success it shows a snackbar and navigates; on failure it shows one snackbar per property error
 * message.
 */
using System.ComponentModel.DataAnnotations;
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Enums.Extensions;

namespace ObroZa.Client.Core.Components.Pages.Identity;

[Route("/sign-up")]
public partial class SignUpPage : AppComponentBase
{
    [AutoInject] private IAccountController signUpService = default!;

    private SignUpRequestDto model = new();

    private bool isBusy;
    private bool isAccepted;
    private string? validationResult;

    private BitColor validationColor;

    private List<BitDropdownItem<string>> countryCodes;

    /// <summary>
    /// Dropdown values are the calling codes as text; the model defaults to the first entry, or
    /// null when the list is empty.
    /// </summary>
    protected override Task OnInitAsync()
    {
        //countryCode
        countryCodes = EnumExtensions.ConvertEnumToList<ECountryCodes>().Cast<EnumValueDataAttribute>().Select(sc => new BitDropdownItem<string>()
        {
            Value = sc.CallingCode.ToString(),
            Text = sc.Name
        }).ToList();

        model.CountryCode = countryCodes.FirstOrDefault()?.Value;

        return base.OnInitAsync();
    }

    private async Task HandleSignUp()
    {
        // Used only when the form's Email is null or empty.
        var email = await StorageService.GetItem("userEmail");

        // The with-expression sends a copy, so the bound model keeps unprefixed input; CountryCode
        // "44" and MobileNumber "7700" become "+44" and "+447700".
        var result = await signUpService.SignUp(model with
        {
            DisplayName = $"{model.DisplayName}",
            CountryCode = $"+{model.CountryCode}",
            MobileNumber = $"+{model.CountryCode}{model.MobileNumber}",
            Email = string.IsNullOrEmpty(model.Email)  ? email: model.Email
        });

        result.Switch(_ =>
        {

            PubSubService.Publish(PubSubMessages.SHOW_SNACK, ("Success", $"Now you need verfication.", BitSnackBarType.Success));
            NavigationManager.NavigateTo(Routes.MainPageTabs.Replace("tabs", Routes.Identity.SignUp));

        }, errorResponseDto =>
        {
            // When PropertyErrors is null, the whole chain, including ForEach, is skipped and no
            // error snackbar appears.
            errorResponseDto.PropertyErrors?.SelectMany(d => d.Errors).Select(e => e.Message).ToArray().ForEach(message=>
            {
                PubSubService.Publish(PubSubMessages.SHOW_SNACK, ("Error", message, BitSnackBarType.Error));
            });

            validationColor = BitColor.SharedError;
            validationResult = null;
        });
    }
}
