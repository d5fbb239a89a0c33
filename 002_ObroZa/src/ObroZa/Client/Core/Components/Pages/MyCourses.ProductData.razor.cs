using Bit.BlazorUI;
using ObroZa.Client.Core.Components.Layout;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Enums.Extensions;
using ObroZa.Shared.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace ObroZa.Client.Core.Components.Pages;

[Route("/my-courses/{refresh:bool}")]
[Route("/")]
[Authorize]
public partial class MyCourses : AppComponentBase
{
#if OTHER_PRODUCT // Another product's start: InitCart, ActivationHandler and GetCourseCategoryProductDto exist nowhere; OnInitAsync (MyCourses.State) starts this page.
    private async Task? InitAsync()
    {
        // Tokens are refreshed only when the server answers; offline, the page continues with
        // whatever tokens are already stored.
        if (await IsServerOnline())
        {
            await UpdateServiceTokens();
        }

        // A missing or non-numeric stored value throws here, before the course list is loaded.
        NetworkType = Convert.ToInt32(await StorageService.GetItem(StorageConstants.NetworkType));
        await AppDbContextFactory.CreateDbContextAsync();

        // ReloadCourses clears and reloads the product list, so the list is rebuilt before
        // InitCart and the later per-product steps read it.
        await ReloadCourses();

        await InitCart();

        await GetAllCourseCategoryProduct(refresh, true);

        // Runs after the list is loaded so every product flagged ProductServiceUseNIO receives its
        // ProductData.
        await ApiPSPAdd21();

        if (Header.Object is Header header)
        {
            header.SearchText = OnSearch;
        }

        // Later loads use cached data unless the route asks for a refresh again.
        refresh = false;

        // Any failure while reading activations is swallowed, so commerce progress can stay at its
        // earlier value without an error being shown.
        try
        {
            if (AppConstants.Iscommerce)
            {
                var @params = new object();
                var activations = await ActivationHandler.ActivationListwithExamScore(@params);
                if (activations.Entities is not null)
                {
                    activations.Entities.ForEach(e =>
                    {
                        // Activations with no matching product in the loaded list are skipped.
                        var x10 = products.Find(x => x.ProductId == e.Product!.Id);
                        if (x10 == null)
                        {
                            return;
                        }

                        // A null completion percentage is shown as zero progress.
                        x10.ConsumeTime = Convert.ToDouble(e.Activation!.CourseCompletionPercentage ?? 0);
                    });

                }
            }
        }
        catch (Exception)
        {
        }


        await GetCourseCategoryProductDto();
    }
#endif

    /// <summary>
    /// Removes the term from every tracking list and clears the selected category when it matches,
    /// then reloads without forcing a server refresh.
    /// </summary>
    private async Task RemoveFilter(string item)
    {
        if (tags.Contains(item))
        {
            tags.Remove(item);
        }
        if (selectedPublishers.Contains(item))
        {
            selectedPublishers.Remove(item);
        }
        if (selectedDeviceStates.Contains(item))
        {
            selectedDeviceStates.Remove(item);
        }
        if (selectedFeatures.Contains(item))
        {
            selectedFeatures.Remove(item);
        }
        if (item == selectedSortOrder)
        {
            selectedSortOrder = "";
        }

        await GetAllCourseCategoryProduct(false, false);

        StateHasChanged();
    }

    private async Task ReloadCourses()
    {
        if (await IsOnlineAsync())
        {
            products?.Clear();
            await GetAllCourseCategoryProduct(true, true);
        }
        else
        {
            errorTitle = AppStrings.NoInternet;
            errorDetails = AppStrings.CheckInternet;
            showErrorDialog = true;
        }
    }

    private async Task ApiPSPAdd21()
    {
        foreach (var product in products)
        {
            // AddApiPSP21 is awaited, so ProductData for each product is filled in before this
            // loop and InitAsync go on.
            if (product.ProductServiceUseNIO)
            {
                await AddApiPSP21(product);
            }
        }
    }

    private async Task AddApiPSP21(EvtaBexDto product)
    {
        Dictionary<string, dynamic?> dic = [];
        // A product counts as bound to this device only when its DeviceKey equals the app's key;
        // watch-time analytics are fetched only in that case.
        bool kit = AppConstants.DeviceKey == product?.DeviceKey;
        if (kit)
        {
            var analytics21 = await ApiHandler.GetAnalytics21ById(Convert.ToInt32(product.ProductId), Convert.ToInt32(product.UserId), product.Id);
            if (analytics21 == null)
            {
                // With no stored analytics, a default model stands in so the values built below
                // still have numbers.
                analytics21 = new();
            }

            {
                var watchTimeInSecondsDebitForProduct = await ApiHandler.WatchTimeInSecondsDebitForProductByActivationId(product.Id);
                var successDataFor21Model = new ContentValidationTrackingModel(Convert.ToInt64(product.SerialKeyOpens),
                                                    analytics21.AdditionalOpens,
                                                    analytics21.ConsumedOpens,
                                                    0,
                                                    Convert.ToSingle(Convert.ToDouble(product.SerialKeyWatchTime)),
                                                    analytics21.AdditionalWatchTime,
                                                    0,
                                                    analytics21.ConsumedWatchTime,
                                                    0,
                                                    Convert.ToInt32(product.SerialKeyTotalAllowedDuration),
                                                    watchTimeInSecondsDebitForProduct,
                                                    Convert.ToInt32(product.SerialKeyEWatchTimeType));

                product.ConsumeTime = successDataFor21Model.WatchTimeInSecondsDebitForProduct;

            }

        }

        // Commerce builds show ConsumeTime, others show the course percentage.
        dic.Add("ConsumeTime", AppConstants.Iscommerce == true ? product.ConsumeTime : product.CoursePercentage);
        dic.Add("IsProgressPercentageVisible", kit == true ? BitVisibility.Visible : BitVisibility.Hidden);

        bool isKeyStudentVisible = false;
        // In commerce builds the unlock option shows only for products with no bound device;
        // otherwise it depends on the group and, for group 2, on unlocks remaining.
        if (AppConstants.Iscommerce == true)
        {
            isKeyStudentVisible = string.IsNullOrEmpty(product?.DeviceKey);
        }
        else if (product.ProductStudentUnblockPermission == true && product.GroupId == 2 &&
                    product.SerialKeyStudentUnblockCount > product.SerialKeyStudentUnblockCountConsumed)
        {
            isKeyStudentVisible = kit == false ? true : false;
        }
        else if (product.GroupId == 1)
        {
            isKeyStudentVisible = kit == false ?  true : false;
        }

        dic.Add("IsKeyStudentVisible", isKeyStudentVisible ? BitVisibility.Visible : BitVisibility.Hidden);

        // SerialKeyAllowedDevices holds slash-separated numeric codes such as "1/3"; each code is
        // mapped to its EAllowedDevices attribute for display.
        var array = product.SerialKeyAllowedDevices.Split(StringConstants.Slash);
        List<EnumValueDataAttribute> listDevice = [];
        foreach (var item in array)
        {
            var @enum = (EAllowedDevices)Convert.ToInt16(item);
            listDevice.Add(@enum.GetEnumAttribute());
        }

        dic.Add("SerialKeyAllowedDevices", listDevice);

        var allowedDevice = await ConnectivityManager.GetCurrentDevice();
        dic.Add("DevicesToAllow", $"{allowedDevice}");
        product.ProductData = dic;
    }

    private async Task OnItemClicked(string text)
    {
        _currentTutorial = text;
        NavigationManager.NavigateTo("/course/products");
    }

#if OTHER_PRODUCT // Another product's search tracking: UserClickTracking, AppDbStore and CourseService exist nowhere.
    /// <summary>
    /// async void is required to match the header's SearchText callback, so exceptions here are not
    /// seen by the caller.
    /// </summary>
    private async void OnSearch(string text)
    {
        // Each term is stored and sent only once per page instance, with the keyword built as
        // category-term.
        if (!selectedFeatures.Contains(text))
        {
            var criteria = new UserClickTrackingViewCriteria
            {
                EmptyResponse = true,
                UserKeyword = selectedSortOrder + "-" + text
            };
            _ = await AppDbStore.SetValue(UserClickTracking.UserClickTrackingProperty, selectedSortOrder + "-" + text, UserId);
            var v = await CourseService.CourseCategoryProductTrackings(criteria);
            selectedFeatures.Add(text);
        }
    }
#endif

}
