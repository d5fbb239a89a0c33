/*
 * Lets the current device register or deregister a product's serial key, and opens the product
 * once its status checks pass. OnInitAsync copies display state out of the product's ProductData
 * dictionary. Clicks on the card go to CheckProductStatus or CheckUnblockPermission, and the
 * second can reach ValidateDevice, which picks RegisterSerialKey or DeregisterSerialKey by the
 * product's device locking type. Those two call the activation service with device details and an
 * access token, then on success sync analytics through localSyncService and save the changed
 * product to the local database. Every outcome is reported by setting dialogTitle, dialogMessage
 * and one of the dialog-open flags, which the render tree reads.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Dtos.WithinDevices;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Enums.Extensions;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages.Home;
public partial class ProductCard
{
    [AutoInject] private IStorageService storageService = default!;
    [AutoInject] private IProductService productService = default!;
    [AutoInject] private IAuthTokenProvider authTokenProvider = default!;
    [AutoInject] private ILocalSyncService localSyncService = default!;
    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator = default!;
    [AutoInject] private IProductActivationService productActivationService = default!;
    [AutoInject] private IDataService dataService = default!;
    /// <summary>
    /// A new context is created for each save in RegisterSerialKey and DeregisterSerialKey.
    /// </summary>
    [AutoInject] public IDbContextFactory<ClientAppDbContext> AppDbContextFactory { get; set; } = default!;
    [Parameter] public bool IsOpen { get; set; }
    [Parameter] public int ParentId { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public string? Style { get; set; }
    [Parameter] public bool Horizontal { get; set; }
    /// <summary>
    /// Nullable, but OnInitAsync, CheckProductStatus and the render tree dereference it directly,
    /// so it must be set before the component initialises.
    /// </summary>
    [Parameter] public EvtaBexDto? Product { get; set; }
    [Parameter] public AuthorDto Author { get; set; } = new();
    private bool isDialogOpen;
    private bool isSuccessDialogOpen;
    private bool isUnblockDialogOpen;
    private bool isMsgDialogOpen;
    /// <summary>
    /// Written only during rendering, where the loop that counts it stops at 1.
    /// </summary>
    int matchedAttributeCount;
    /// <summary>
    /// Copied from AppConstants.DeviceKey in OnInitAsync; ValidateDevice compares Product.DeviceKey
    /// with this copy, while RegisterSerialKey and DeregisterSerialKey compare with
    /// AppConstants.DeviceKey itself.
    /// </summary>
    public string? deviceKey { get; set; }
    private string? deviceType { get; set; }
    public string ProductImage = null!;
    public string? TotalContentLength { get; set; }
    public double WatchTimeProgress { get; set; }
    /// <summary>
    /// The progress bar renders this field, which OnInitAsync fills from the ConsumeTime entry.
    /// </summary>
    private double watchTimeProgress;

    private string dialogTitle = "";
    private string dialogMessage = "";
    private string successMessage = "";
    /// <summary>
    /// Receives the product-information dialog instance through the reference capture in the render
    /// tree.
    /// </summary>
    private BitDialog loadingDialog = new();
    private List<EnumValueDataAttribute> dataAttributes = new();
    /// <summary>
    /// Controls the register button inside the information dialog: Visible after a successful
    /// registration, Hidden after a deregistration.
    /// </summary>
    private BitVisibility KeyActiveDeviceBtnVisible = BitVisibility.Hidden;
    /// <summary>
    /// Decides the card image's click handler: Visible sends clicks to CheckUnblockPermission,
    /// Hidden to CheckProductStatus.
    /// </summary>
    private BitVisibility isActiveDeviceBtnVisible = BitVisibility.Hidden;

    /// <summary>
    /// Each lookup casts ProductData to Dictionary&lt;string, object&gt; and indexes by key, so a
    /// missing key throws KeyNotFoundException and a value of the wrong type throws
    /// InvalidCastException. For example, ConsumeTime must hold a boxed double; a boxed int fails
    /// the unboxing cast.
    /// </summary>
    protected override async Task OnInitAsync()
    {
        deviceKey = AppConstants.DeviceKey;
        watchTimeProgress = (double)((Dictionary<string, object>)Product.ProductData)["ConsumeTime"];
        ProductImage = Product.ProductImageUrl;
        // KeyActiveDeviceBtnVisible comes from the "IsProgressPercentageVisible" entry and
        // isActiveDeviceBtnVisible from "IsKeyStudentVisible".
        KeyActiveDeviceBtnVisible = (BitVisibility)((Dictionary<string, object>)Product.ProductData)["IsProgressPercentageVisible"];
        isActiveDeviceBtnVisible = (BitVisibility)((Dictionary<string, object>)Product.ProductData)["IsKeyStudentVisible"];
        dataAttributes = (List<EnumValueDataAttribute>)((Dictionary<string, object>)Product.ProductData)["SerialKeyAllowedDevices"];
        deviceType = (string)((Dictionary<string, object>)Product.ProductData)["DevicesToAllow"];
        await base.OnInitAsync();
    }

    /// <summary>
    /// Expired products stop here before any network call. The request type depends on whether the
    /// card already holds a device key: an UnblockRequest keyed by activation id, or a
    /// SerialkeyRegisterRequest carrying the serial and public address. Any exception, including
    /// one from the local save, ends in the error dialog.
    /// </summary>
    private async Task RegisterSerialKey(EvtaBexDto product)
    {
        if (product.IsExpired)
        {
            isActiveDeviceBtnVisible = BitVisibility.Hidden;
            dialogTitle = AppStrings.CourseExpired;
            dialogMessage = AppStrings.CourseExpiredInfo;
            isDialogOpen = true;
            return;
        }
        try
        {
            WithinDeviceResponse withinDeviceResponse;
            // Tests the Product parameter rather than the product argument; every caller shown
            // passes Product, so the two are the same object.
            if (!string.IsNullOrEmpty(Product?.DeviceKey))
            {
                UnblockRequest postModel = new()
                {
                    ActivationId = product.Id,
                };
                string deviceType = await bitDeviceCoordinator.GetDeviceType();
                postModel.DeviceType = deviceType;
                postModel.DeviceKey = AppConstants.DeviceKey;
                // Any result other than true maps to Desktop.
                postModel.Channel = await bitDeviceCoordinator.IsRunningOnLaptop() == true ? (int)DataChannels.Web : (int)DataChannels.Desktop;
                postModel.SysInfo = await bitDeviceCoordinator.GetSystemInformation();
                var token = await authTokenProvider.GetAccessTokenAsync();
                withinDeviceResponse = await productActivationService.RegisterSerialKey(postModel, token);
            }
            else
            {
                SerialkeyRegisterRequest registerRequest = new()
                {
                    SerialKey = product.SerialKeySerial,
                    PublicIpAddress = AppConstants.PublicAddress,
                };
                registerRequest.DeviceType = await bitDeviceCoordinator.GetDeviceType();
                registerRequest.DeviceKey = AppConstants.DeviceKey;
                registerRequest.Channel = await bitDeviceCoordinator.IsRunningOnLaptop() == true ? (int)DataChannels.Web : (int)DataChannels.Desktop;
                registerRequest.SysInfo = await bitDeviceCoordinator.GetSystemInformation();
                var token = await authTokenProvider.GetAccessTokenAsync();
                withinDeviceResponse = await productActivationService.RegisterSerialKey(registerRequest, token);
            }
            // Error is consulted only when the response is not authorized. When there is neither
            // authorization nor an error, the message is formatted with the product's recorded
            // SerialKeySysInfo.
            if (withinDeviceResponse.Entity.IsAuthorized)
            {
                // Runs before the product is changed, so if it throws, the catch shows the error
                // and the local record stays as it was.
                await localSyncService.GetAndStoreAnalytics21ByActivationId(product.Id);
                product.DeviceKey = AppConstants.DeviceKey;
                // Set to 0 here and to 1 in DeregisterSerialKey.
                product.GroupId = 0;
                product.ProductUpdated = true;
                var clientContext = await AppDbContextFactory.CreateDbContextAsync();
                // Update marks the whole entity as modified, so SaveChanges writes all of its
                // columns; the save runs synchronously.
                clientContext.Update(product);
                clientContext.SaveChanges();
                successMessage = AppStrings.SerialKeyRegistrationSuccessInfo;
                isSuccessDialogOpen = true;
                // Swaps the button states: the register button in the dialog appears, and card
                // clicks go to CheckProductStatus.
                KeyActiveDeviceBtnVisible = BitVisibility.Visible;
                isActiveDeviceBtnVisible = BitVisibility.Hidden;
            }
            else if (withinDeviceResponse.Error != null)
            {
                dialogTitle = AppStrings.SerialKeyMismatch;
                dialogMessage = withinDeviceResponse.Error.Message;
                isDialogOpen = true;
            }
            else
            {
                dialogTitle = AppStrings.SerialKeyMismatch;
                dialogMessage = string.Format(AppStrings.SerialKeyValidation, product.SerialKeySysInfo);
                isDialogOpen = true;
            }
        }
        catch (Exception ex)
        {
            dialogTitle = AppStrings.Error;
            dialogMessage = ex.Message;
            isDialogOpen = true;
        }
    }

    /// <summary>
    /// The checks run in order: expired or bound to another device shows the product's status text;
    /// locking type 1 shows the restriction message; bound to this device calls the service. An
    /// unbound, unexpired product with any other locking type matches no branch and returns
    /// silently.
    /// </summary>
    private async Task DeregisterSerialKey(EvtaBexDto product)
    {
        bool isOtherDevice = !string.IsNullOrEmpty(product.DeviceKey) && product.DeviceKey != AppConstants.DeviceKey;
        // Closes the information dialog first, because its button can lead here through
        // ValidateDevice.
        isMsgDialogOpen = false;
        if (product.IsExpired || isOtherDevice)
        {
            dialogTitle = product.ProductTitle;
            dialogMessage = product.ProductStatus1!;
            isDialogOpen = true;
        }
        else if (product.SerialKeyEDeviceLockingType == 1)
        {
            dialogTitle = AppStrings.CourseRegistration;
            dialogMessage = AppStrings.DeviceRestriction;
            isDialogOpen = true;
        }
        else if (product.DeviceKey == AppConstants.DeviceKey)
        {
            var deregisterDto = new SerialkeyDeregisterDto()
            {
                SerialKey = product.SerialKeySerial,
            };
            deregisterDto.DeviceType = await bitDeviceCoordinator.GetDeviceType();
            deregisterDto.DeviceKey = AppConstants.DeviceKey;
            deregisterDto.PublicIpAddress = AppConstants.PublicAddress;
            deregisterDto.SysInfo = await bitDeviceCoordinator.GetSystemInformation();
            try
            {
                string apiToken = await authTokenProvider.GetAccessTokenAsync();
                var deregisterResult = await productActivationService.UnRegisterSerialKey(deregisterDto, apiToken);
                // A result that is not authorized leaves the product and the UI unchanged and
                // opens no dialog.
                if (deregisterResult.IsAuthorized)
                {
                    var logGuid = Guid.NewGuid();
                    await localSyncService.PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(logGuid, product.Id);
                    // The key is cleared before the save so that the local record shows the
                    // product as unbound.
                    product.DeviceKey = null;
                    successMessage = AppStrings.SerialKeyDeregistrationInfo;
                    isSuccessDialogOpen = true;
                    KeyActiveDeviceBtnVisible = BitVisibility.Hidden;
                    isActiveDeviceBtnVisible = BitVisibility.Visible;
                    product.GroupId = 1;
                    product.ProductUpdated = true;
                    var clientContext = await AppDbContextFactory.CreateDbContextAsync();
                    clientContext.Update(product);
                    clientContext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                dialogTitle = AppStrings.Error;
                dialogMessage = ex.Message;
                isDialogOpen = true;
            }
        }
    }

    /// <summary>
    /// The order matters: serial status codes are checked first, then product expiry, then the
    /// clock check, then pending analytics, and only then the device match that allows navigation.
    /// </summary>
    private async Task CheckProductStatus()
    {
        if (Product.SerialKeyEStatus == 2)//Open
        {
            dialogTitle = AppStrings.OpenSerialKey;
            dialogMessage = AppStrings.OpenSerialKeyInfo;
            isDialogOpen = true;
        }
        else if (Product.SerialKeyEStatus == 4)//Disabled
        {
            dialogTitle = AppStrings.DisabledSerialKey;
            dialogMessage = AppStrings.DisabledSerialKeyInfo;
            isDialogOpen = true;
        }
        else if (Product.SerialKeyEStatus == 5)//Expired
        {
            dialogTitle = AppStrings.ExpiredSerialKey;
            dialogMessage = AppStrings.ExpiredSerialKeyInfo;
            isDialogOpen = true;
        }
        else if (Product.IsExpired)//Expired
        {
            dialogTitle = AppStrings.ExpiredProduct;
            dialogMessage = string.Format(AppStrings.ExpiredProduct, Product.ProductTitle, Product.ValidTo);
            isDialogOpen = true;
        }
        else
        {
            var lastUpdatedDate = await dataService.GetLastSyncDateByActivationId(Product.Id);
            // The stored long is decoded with DateTime.FromBinary and given a zero offset. A value
            // that decodes to Local kind on a machine whose offset is not zero makes this
            // constructor throw.
            DateTimeOffset startTime = new DateTimeOffset(DateTime.FromBinary(lastUpdatedDate), TimeSpan.Zero);
            var lastUpdatedDate1 = startTime.ToUniversalTime();
            // A last sync later than the current UTC time shows the date-mismatch dialog instead
            // of opening the product.
            if (lastUpdatedDate1 > DateTimeOffset.UtcNow)
            {
                dialogTitle = AppStrings.SystemDateMismatch;
                dialogMessage = AppStrings.SystemDateMismatchInfo;
                isDialogOpen = true;
            }
            else
            {
                var hasAnalyticsDetails21 = await dataService.HasAnalyticsDetails21(Product.Id);
                // UpdateFrequency null counts as 1 day. With a last sync 3 days ago, Days is 3 >
                // 1, so the wait dialog shows if details exist and analytics are required; at 1
                // day 23 hours, Days is 1 and the check passes. Short-circuiting means
                // SerialKeyAnalyticsRequired.Value is read only when the first two conditions
                // hold, and it throws if it is null at that point.
                if (hasAnalyticsDetails21 && (DateTimeOffset.UtcNow - lastUpdatedDate1).Days > (Product.SerialKeyUpdateFrequencyInDays ?? 1) && Product.SerialKeyAnalyticsRequired.Value)
                {
                    dialogTitle = "PleaseWaitMsg";
                    dialogMessage = "AnalyticsDataFoundInfo";
                    isDialogOpen = true;
                }
                else if (AppConstants.DeviceKey == Product?.DeviceKey)
                {
                    // forceLoad true makes a full page load instead of client-side routing.
                    NavigationManager.NavigateTo($"/VideoDetails/{Product.Id}", true);
                }
                else
                {
                    dialogTitle = AppStrings.RegisterationError;
                    dialogMessage = Product.ProductStatus1!;
                    isDialogOpen = true;
                }
            }
        }
    }

    /// <summary>
    /// An unbound product goes straight to ValidateDevice. A bound product opens the unblock dialog
    /// only when unblocking is permitted and unblocks remain: with a count of 3 and 3 consumed,
    /// nothing happens.
    /// </summary>
    private async Task CheckUnblockPermission()
    {
        if (string.IsNullOrEmpty(Product?.DeviceKey))
        {
            await ValidateDevice();
        }
        else if (Product.ProductStudentUnblockPermission == true && Product.SerialKeyStudentUnblockCount > Product.SerialKeyStudentUnblockCountConsumed)
        {
            dialogMessage = "UnblockDeviceInfo";
            dialogTitle = "UnblockDevice";
            isUnblockDialogOpen = true;
        }
    }

    /// <summary>
    /// Only HLS products get past this method. A non-HLS product always ends in the last branch,
    /// whatever its device key.
    /// </summary>
    private async Task ShowProductPage(EvtaBexDto product)
    {
        if (product.IsHls && product.IsExpired)
        {
            dialogTitle = AppStrings.Expired;
            dialogMessage = AppStrings.ExpiredProduct;
            isDialogOpen = true;
        }
        else if (product.IsHls && product.DeviceKey == AppConstants.DeviceKey)
        {
            string token = await authTokenProvider.GetAccessTokenAsync();
            var productRetrieve = new ProductRetriveDto();
            try
            {
                // If retrieval fails, the exception is handled and an empty ProductRetriveDto is
                // still published.
                productRetrieve = await productService.GetProductRetrieve(Convert.ToInt32(product.ProductId), token, false);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle(ex, null);
            }
            var showPageRequest = new ShowPageRequest();
            showPageRequest.Product = product;
            showPageRequest.ProductRetrive = productRetrieve;
            switch (Convert.ToInt16(showPageRequest.Product.ProductMeetingType))
            {
                case 2:
                    // With start 10:00, end 11:00 and now 10:30, start is earlier than now and now
                    // is earlier than end, so both compares agree and publishing continues. At
                    // 11:30 the second compare reports later, they differ, and the method returns
                    // silently. Meeting types other than 2 and 3 skip the window check.
                    if (DateTimeOffset.Compare(DateTimeOffset.Parse(showPageRequest.Product.ProductStartTime), DateTimeOffset.UtcNow) != DateTimeOffset.Compare(DateTimeOffset.UtcNow, DateTimeOffset.Parse(showPageRequest.Product.ProductEndTime)))
                        return;
                    break;
                case 3:
                    if (DateTimeOffset.Compare(DateTimeOffset.Parse(showPageRequest.Product.ProductBatchStartDate), DateTimeOffset.UtcNow) != DateTimeOffset.Compare(DateTimeOffset.UtcNow, DateTimeOffset.Parse(showPageRequest.Product.ProductBatchEndDate)))
                        return;
                    break;
            }
            // Hands the product and its retrieved data to any subscriber of "ShowProductPage".
            PubSubService.Publish("ShowProductPage", showPageRequest);
        }
        else if (product.IsHls && string.IsNullOrEmpty(product.DeviceKey))
        {
            dialogTitle = AppStrings.Deregistered;
            dialogMessage = AppStrings.DeregisteredProduct;
            isDialogOpen = true;
        }
        else
        {
            dialogTitle = AppStrings.ActiveOnOtherDevice;
            dialogMessage = AppStrings.RegisterOtherDevice;
            isDialogOpen = true;
        }
    }

    private async Task ReloadPage()
    {
        // The bool is interpolated as "False", giving "/?refresh=False", with a forced full
        // reload.
        NavigationManager.NavigateTo($"/?refresh={false}", true);
    }

    /// <summary>
    /// The token and the stored UserId are fetched up front for every branch. Convert.ToInt32
    /// returns 0 for a null stored value and throws on non-numeric text.
    /// </summary>
    private async Task ValidateDevice()
    {
        string apiToken = await authTokenProvider.GetAccessTokenAsync();
        int userId = Convert.ToInt32(await storageService.GetItem("UserId"));
        if (Product?.SerialKeyEDeviceLockingType == 4)
        {
            var withinDevices = await productActivationService.GetWithinDevices(userId, apiToken);
            if (withinDevices != null)
            {
                int channel = await bitDeviceCoordinator.IsRunningOnLaptop() == true ? (int)DataChannels.Web : (int)DataChannels.Desktop;
                string sysInfo = await bitDeviceCoordinator.GetSystemInformation();
                try
                {
                    var activeDevice = withinDevices.Find(d => d.ActivationId == Product?.Id);
                    // A SerialKeyWithinDeviceCount of 3 gives ".*Device[1-3]$", which matches
                    // property names ending in Device1 to Device3. Those properties count as
                    // device slots.
                    var regexpattern = new Regex($@".*Device[1-{Product?.SerialKeyWithinDeviceCount}]$");
                    var prop = typeof(WithinDevice).GetProperties().Where(p => regexpattern.IsMatch(p.Name));
                    // Counts the occupied slots. GetValue on a null activeDevice throws, and so
                    // does a string cast of a non-string slot; both land in the catch and its
                    // dialog.
                    var serialKeyIdCount = prop.Count(r => (string)r.GetValue(activeDevice) != null);
                    // Chooses the first slot that already holds this device's key or is empty.
                    PropertyInfo onlyDevice = prop.FirstOrDefault(p => (string)p.GetValue(activeDevice) == deviceKey! || (p.GetValue(activeDevice) == null));

                    if (serialKeyIdCount <= Product?.SerialKeyWithinDeviceCount && onlyDevice != null)
                    {
                        // Seeded with the record's ids, with each reset flag copied from the
                        // matching in-use flag.
                        var deviceUpdateDto = new Dictionary<string, object?>()
                {
                    { nameof(WithinDevice.ActivationId), activeDevice?.ActivationId },
                    { nameof(WithinDevice.UserId), activeDevice?.UserId },
                    { nameof(WithinDevice.SerialKeyId), activeDevice?.SerialKeyId },
                    { nameof(WithinDevice.Id), activeDevice?.Id },
                    { nameof(WithinDevice.IsDevice1Reset), activeDevice?.IsDevice1InUse },
                    { nameof(WithinDevice.IsDevice2Reset), activeDevice?.IsDevice2InUse },
                    { nameof(WithinDevice.IsDevice3Reset), activeDevice?.IsDevice3InUse },
                    { nameof(WithinDevice.IsDevice4Reset), activeDevice?.IsDevice4InUse },
                    { nameof(WithinDevice.IsDevice5Reset), activeDevice?.IsDevice5InUse }
                };
                        prop = prop.Except(new[] { onlyDevice });
                        foreach (var prop1 in prop)
                        {
                            // Every other slot's flag is set to false; a slot named Device2 gives
                            // the key "IsDevice2".
                            deviceUpdateDto![prop1.Name.Replace("IsDevice", "IsDevice").Insert(0, "Is")] = false;
                        }
                        deviceUpdateDto!.Add(onlyDevice.Name, deviceKey);
                        deviceUpdateDto!.Add(onlyDevice.Name.Replace("IsDevice", "IsDevice"), sysInfo);
                        deviceUpdateDto!.Add(onlyDevice.Name.Replace("IsDevice", "DeviceType"), channel);
                        var deviceKey1 = onlyDevice.Name.Replace("IsDevice", "IsDevice").Insert(0, "Is");
                        // A null flag counts as false and becomes true; a stored true becomes
                        // false.
                        deviceUpdateDto![deviceKey1] = !((bool?)deviceUpdateDto![deviceKey1] ?? false);
                        var response = await productActivationService.WithinDeviceUpdateCall1(apiToken, deviceUpdateDto);
                        // After the update, the device registers when its key differs from the
                        // product's and deregisters otherwise.
                        if (Product?.DeviceKey != deviceKey)
                            await RegisterSerialKey(Product);
                        else if (Product?.DeviceKey == deviceKey)
                            await DeregisterSerialKey(Product);
                    }
                    else
                    {
                        // nameof gives the member name itself, such as "ActiveOtherDevice3", not
                        // the resource text.
                        dialogTitle = nameof(AppStrings.Error);
                        dialogMessage = nameof(AppStrings.ActiveOtherDevice3);
                        isDialogOpen = true;
                    }
                }
                catch (Exception)
                {
                    dialogTitle = nameof(AppStrings.Error);
                    dialogMessage = nameof(AppStrings.ActiveOtherDevice4);
                    isDialogOpen = true;
                }
            }
        }
        else if (Product?.SerialKeyEDeviceLockingType == 2)
        {
            // With a switch count of 3 and a limit of 3, 3 >= 3 shows the error. Under the limit,
            // an unbound product registers and one bound here deregisters; one bound elsewhere
            // gets no action.
            if (Product.SerialKeySwitchCount >= Product.SerialKeySwitichingDevice)
            {
                dialogTitle = nameof(AppStrings.Error);
                dialogMessage = nameof(AppStrings.ActiveOtherDevice3);
                isDialogOpen = true;
            }
            else if (string.IsNullOrEmpty(Product?.DeviceKey))
                await RegisterSerialKey(Product);
            else if (Product?.DeviceKey == deviceKey)
                await DeregisterSerialKey(Product);
        }
        else if (Product?.SerialKeyEDeviceLockingType == 1)
        {
            // Registers only when the product is unbound and has never switched; otherwise nothing
            // happens and no dialog opens.
            if (string.IsNullOrEmpty(Product.DeviceKey) && Product.SerialKeySwitchCount == 0)
                await RegisterSerialKey(Product);
        }
        else if (Product?.DeviceKey != deviceKey)
            await RegisterSerialKey(Product);
        else
            await DeregisterSerialKey(Product);
    }
}
