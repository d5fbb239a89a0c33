/*
 * Runs the /serialkey page, where a typed serial key is checked and then activated for the current
 * device. ActivateSerialKey does the whole flow in order: local checks on the key and on
 * connectivity; if there is no access token, a sign-up and token fetch built from the stored
 * visitor id; a tenant check on the key's details; gathering device data; activation; and a
 * follow-up lookup of the activation result. Every outcome is reported through shared page fields:
 * Message and IsModalVisible for failures, responseMessage and IsSuccesPopupVisible for success.
 * ClosePop leaves the page with a full reload.
 */
using Bit.BlazorUI;
using Bit.Butil;
using System.Runtime.CompilerServices;
using IdentityModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Authorization;
using ObroZa.Client;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Contracts.NopContracts;
using ObroZa.Shared;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.NopModels;
using ObroZa.Shared.Dtos.NopModels.RioAuth;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services.Contracts;
using ObroZa.Client.Core.Components.Pages.Identity;
using ObroZa.Client.Core.Components.Pages.Players;
namespace ObroZa.Client.Core.Components.Pages;
[Route("/serialkey")]
public partial class SerialKeyActivationPage : AppComponentBase
{
    /// <summary>
    /// Holds the entered key; only SerialKey is read from it, and that value is copied into a
    /// separate DTO that also carries the user and device fields for activation.
    /// </summary>
    SerialKeyActivationDto serialKeyActivationDto = new SerialKeyActivationDto();

    [AutoInject] private IStorageService storageService = default!;
    [AutoInject] private IAuthTokenProvider tokenProvider = default!;
    [AutoInject] private IBitDeviceCoordinator deviceCoordinator = default!;
    [AutoInject] private NavigationManager NavigationManager = default!;
    [AutoInject] private IProductActivationService activationService = default!;
    [AutoInject] private INopAuthService nopAuthService = default!;
    [AutoInject] private Navigator Navigator = default!;


    /// <summary>
    /// Re-entry guard: it is set when ActivateSerialKey starts, cleared before each early return
    /// ahead of the try, and cleared by the finally for everything inside it, so a second call
    /// while one is pending does nothing.
    /// </summary>
    private bool _busy;
    private bool IsModalVisible;
    private string? Message;
    private string? responseMessage;
    private bool IsSuccesPopupVisible = false;
    /// <summary>
    /// Failure branches assign a color along with Message; the local checks and the early exits in
    /// the flow set messageSuccesColor, while the result and exception paths set messageColor.
    /// </summary>
    private BitColor messageColor;
    private BitColor messageSuccesColor;

    private async Task ActivateSerialKey()
    {
        if (_busy) return;

        _busy = true;

        if (string.IsNullOrEmpty(serialKeyActivationDto.SerialKey))
        {
            messageSuccesColor = BitColor.Error;
            Message = AppStrings.InvalidSerialKey;
            IsModalVisible = true;
            _busy = false;
            return;
        }
        // Length counts characters, not digits; for example, a 10-character key stops here, while
        // an 11-character key passes even if it holds letters.
        if (serialKeyActivationDto.SerialKey.Length != 11)
        {
            messageSuccesColor = BitColor.Error;
            Message = AppStrings.PleaseEnter11DigitSerialKey;
            IsModalVisible = true;
            _busy = false;
            return;
        }
        // The connectivity check comes before any network call, so an offline device gets a
        // message instead of a failed request.
        var isOnLine = await Navigator.IsOnLine();
        if (isOnLine is false)
        {
            messageSuccesColor = BitColor.Error;
            Message = AppStrings.NoInternet;
            IsModalVisible = true;
            _busy = false;
            return;
        }
        try
        {
            try
            {
                // An empty token starts the branch below, which registers an account from the
                // stored visitor id and stores a token for the calls that follow.
                string accessToken = await tokenProvider.GetAccessTokenAsync();
                if (string.IsNullOrEmpty(accessToken))
                {
                    var visitorId = await storageService.GetItem("visitorId");

                    var customerInfo = await nopAuthService.GetCustomerInfo(visitorId);
                    // This exit shows a message asking the user to register; _busy
                    // is still cleared by the finally.
                    if (customerInfo == null)
                    {
                        messageSuccesColor = BitColor.Error;
                        Message = Localizer["RegisterAndSignIn"];
                        IsModalVisible = true;
                        return;
                    }
                    // The visitor id must parse as a Guid; a missing or malformed value throws
                    // here and ends in the inner catch, which picks the message from the exception
                    // text.
                    Guid customerGuid = new Guid(visitorId);

                    var signupResponse = await nopAuthService.SignUp(new NopSignUpRequest
                    {
                        NopGuid = customerGuid,
                        DisplayName = customerInfo.Username,
                        Email = customerInfo.Email
                    });

                    // Sign-up counts as successful only with a non-null response and a positive
                    // EntityId; anything else stops the flow with a runtime error message.
                    if (signupResponse != null && signupResponse.EntityId > 0)
                    {
                        var responseToken = await nopAuthService.GetToken(new GenerateTokenRequest { NopGuid = customerGuid });

                        if (responseToken.Success)
                        {
                            var token = responseToken.Token.Token;

                            if (!string.IsNullOrEmpty(token))
                            {
                                // User data is decoded from the new token and stored with it; the
                                // later calls read the token again through GetAccessTokenAsync and
                                // do not use this local value.
                                UserDto? user = await AuthenticationManager.GetUserDataFromToken(token);

                                await AuthenticationManager.StoreTokenAndUserData(token, user, true);
                            }
                            token = null;
                        }
                        else
                        {
                            messageSuccesColor = BitColor.Error;
                            Message = nameof(AppStrings.RegisterNotSuccess);
                            IsModalVisible = true;
                            return;
                        }
                    }
                    else
                    {
                        messageSuccesColor = BitColor.Error;
                        Message = nameof(AppStrings.RuntimeError);
                        IsModalVisible = true;
                        return;
                    }
                    visitorId = null;
                    customerGuid = new Guid();
                }
                var serialService = activationService;
                var serialNumber = serialKeyActivationDto.SerialKey;
                // The token is read again here because the branch above may have just stored one.
                var response = await serialService.GetSerialKeyDetails(serialNumber, await tokenProvider.GetAccessTokenAsync()); //دریافت اطلاعات سریالی توسط سرویس

                // A null response skips the tenant check, and activation still goes ahead.
                if (response is not null)
                {
                    // Only keys whose TenantId is 101 or 46 are accepted; any other tenant stops
                    // the flow with a mismatch message.
                    if (response.TenantId != 101 && response.TenantId != 46)
                    {
                        messageSuccesColor = BitColor.Error;
                        Message = String.Format(AppStrings.NotMatchSerialToUserTenant, AppStrings.Default);
                        IsModalVisible = true;
                        return;

                    }
                }
                // The stored customer id becomes UserId; Convert.ToInt32 gives 0 for a null value
                // and throws for non-numeric text, which lands in the catch below.
                var customerId = Convert.ToInt32(await storageService.GetItem("customerId"));
                // اطلاعات دستگاه مشتری   
                var channel = await deviceCoordinator.GetChannel();
                var deviceId = await deviceCoordinator.GetDeviceId();
                var sysInfo = await deviceCoordinator.GetSystemInformation();

                await deviceCoordinator.GetCurrentDevice();
                var Title = await deviceCoordinator.GetDeviceType();
                string systemInformation = sysInfo;
                // A fresh DTO combines the entered key with the customer id and the device
                // channel, key, type and system information.
                var activationDto = new SerialKeyActivationDto();
                activationDto.Channel = channel;
                activationDto.SerialKey = serialKeyActivationDto.SerialKey;
                activationDto.UserId = customerId;
                activationDto.DeviceKey = deviceId;
                activationDto.DeviceType = Title;
                activationDto.SysInfo = systemInformation;

                var jwtToken = await tokenProvider.GetAccessTokenAsync();
                // The returned id goes back as a string inside ActivationRetriveDto to fetch the
                // activation record that the checks below read.
                var id = await activationService.ActivateSerialKey(activationDto, jwtToken);

                var activationObject
                    = new ActivationRetriveDto()
                    {
                        EntityId = id.ToString(),
                    };
                var result = await activationService.ActivationResponse(activationObject, jwtToken);
                // For keys locked to an IPTV device, the activation's device is also registered as
                // Device1; if that fails, the exception text is shown and the Log check below is
                // skipped.
                if (result.SerialKeyEDeviceLockingType != null && result.SerialKeyEDeviceLockingType is (int)ESerialKeyLockingType.WithinIPTVDevice)
                {
                    try
                    {
                        var typeDevice = await deviceCoordinator.GetChannel();
                        var device1 = new Device1()
                        {
                            ActivationId = result.ActivationId,

                            Device1Info = result.SysInfo,
                            Device1Key = result.DeviceKey,
                            Device1Type = typeDevice,
                            IsDevice1InUse = true,
                            SerialKeyId = result.SerialKeyId,
                            UserId = result.UserId,
                        };
                        await activationService.WithinDeviceCreateCall1(device1, jwtToken);

                    }
                    catch (Exception ex)
                    {
                        messageSuccesColor = BitColor.Error;
                        Message = ex.Message;
                        IsModalVisible = true;
                        return;
                    }
                }
                // Success is recognized only when Log equals the resource key name itself; any
                // other Log text is shown to the user as an error.
                if (result.Log is nameof(AppStrings.ActivationSerialKeySuccess))
                {
                    responseMessage = Localizer[nameof(AppStrings.ActivationSerialKeySuccess)];
                    IsSuccesPopupVisible = true;
                }
                else
                {
                    messageColor = BitColor.Error;
                    Message = result.Log;
                    IsModalVisible = true;
                }
            }
            catch (Exception ex)
            {
                // The message is chosen by matching the exception text against localized strings:
                // an existing subscription shows as a warning, an unsupported key and all other
                // errors show as errors.
                if (ex.Message.Contains(AppStrings.UserSubscriptionExists))
                {
                    messageColor = BitColor.Warning;
                    Message = AppStrings.ProductExists;
                }
                else if (ex.Message.Contains(AppStrings.SerialKeyNotSupported))
                {
                    messageColor = BitColor.Error;
                    Message = AppStrings.SerialKeyNotSupported;
                }
                else
                {
                    messageColor = BitColor.Error;
                    Message = AppStrings.IncorrectSerialKey;
                }
                IsModalVisible = true;
            }
        }
        finally
        {
            _busy = false;
        }
    }
    private async Task ClosePop()
    {
        // forceLoad is true, so the app reloads fully; the bool is formatted into the path, which
        // becomes nav/version/True.
        NavigationManager.NavigateTo($"nav/version/{true}", true);
    }
}
