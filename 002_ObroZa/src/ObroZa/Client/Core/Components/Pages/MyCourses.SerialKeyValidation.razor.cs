using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Shared;
using ObroZa.Shared.Dtos;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ObroZa.Shared.Enums;
using Microsoft.JSInterop;
using Microsoft.Extensions.Logging;

using ObroZa.Shared.Resources;
using System.Security.Cryptography.X509Certificates;

namespace ObroZa.Client.Core.Components.Pages;

public partial class MyCourses
{
#if OTHER_PRODUCT // popup_Loading exists nowhere, and nothing calls SetCurrentTime.
    /// <summary>
    /// Callers can't await this, so the two-second delay doesn't hold them back. Exceptions here
    /// are swallowed.
    /// </summary>
    private async void SetCurrentTime(string text)
    {
        try
        {
            await popup_Loading(false, false, text);
            await Task.Delay(2000);
        }
        catch (Exception ex) { }
    }
#endif

    private async Task ValidateSerialKeys()
    {
        try
        {
            var deviceKey = AppConstants.DeviceKey;
            var storedLastDateTime = await StorageService.GetItem(StorageKeys.LastDateTimeOnline);

            DateTimeOffset lastDateTime = DateTimeOffset.MinValue;
            try
            {
                if (!string.IsNullOrEmpty(storedLastDateTime))
                {
                    var parsedDate = DateTimeOffset.Parse(storedLastDateTime);
                    lastDateTime = parsedDate.ToUniversalTime();
                }
                else
                {
                    // An early fallback keeps the future-date check false when no online time is
                    // stored.
                    lastDateTime = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero);
                }
            }
            catch
            {
                // An unparsable stored value is treated like a missing one.
                lastDateTime = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero);
            }

            var currentDateTime = DateTimeOffset.UtcNow;

            // Step 2: Check if the last online date is in the future compared to the current date
            if (lastDateTime > currentDateTime)
            {
                // Future date detected, show an error message
                disconnectedTitle = AppStrings.SystemDateMismatch;
                disconnectedMsg = AppStrings.SystemDateMismatchInfo;
                showDisconnectedPopUp = true;
            }

            // Step 1: Get the list of products by device key
            var productList = await LoadCoursesPerDevice(deviceKey);

            // Step 3: Check if the device is online.
            bool isDeviceOnline = await IsOnlineAsync();



            // One correlation id is shared by every product synced in this run.
            Guid CorrelationId = Guid.NewGuid();

            foreach (var product in productList)
            {
                if (await TrainingService.HasAnalyticsDetails21(product.Id))
                {
                    var lastSyncDate = await TrainingService.GetLastSyncDateByActivationId(product.Id);
                    // This overwrites the stored online time with this product's last sync date,
                    // so the overdue check uses a per-product value. A decoded Local-kind value
                    // with a non-zero local offset makes this constructor throw, and the outer
                    // catch handles that.
                    lastDateTime = new DateTimeOffset(DateTime.FromBinary(lastSyncDate), TimeSpan.Zero).ToUniversalTime();
                }
                else
                    continue;


                var frequency = product.SerialKeyUpdateFrequencyInDays;

                var daysPassed = currentDateTime - lastDateTime;

                // TimeSpan.Days truncates, so 7 days 23 hours counts as 7 and is not overdue under
                // the default 7-day frequency. A null frequency falls back to 7.
                bool syncOverdue = daysPassed.Days > (frequency == null ? 7 : frequency);



                if (isDeviceOnline)
                {
                    if (product.SerialKeyAnalyticsRequired == true)
                    {
                        //synch check-out analytics 
                        await AnalyticsService.PostAnalyticsLog21AndAnalyticsDetails21ByActivationId(CorrelationId, product.Id);

                        // This runs after the post, so the stored analytics reflect the data just
                        // sent.
                        await AnalyticsService.GetAndStoreAnalytics21ByActivationId(product.Id);
                    }

                }
                else
                {
                    //popup show that serial should be synch and can not use it without syncing
                    if (syncOverdue)
                    {
                        disconnectedTitle = AppStrings.ReconnectToDeviceTitle;
                        disconnectedMsg = AppStrings.ReconnectToDeviceMsg;
                        showDisconnectedPopUp = true;
                        // Once one product blocks use, the remaining products are not checked.
                        break;
                    }

                }
            }




            if (isDeviceOnline)
            {
                // Retrieve the latest server DateTime from the server
                var serverDateTime =
                    await ServerDateTimeController.GetServerDateTime(new object(), default);

                // Store the server DateTime as the last online DateTime
                AppConstants.ServerDate = serverDateTime.ServerTimeUtc;
                lastDateTime = new DateTimeOffset(serverDateTime.ServerTimeUtc, TimeSpan.Zero);
                // The K specifier keeps the offset, so the Parse call above reads the value back
                // as the same instant.
                await StorageService.SetItem(StorageKeys.LastDateTimeOnline, lastDateTime.ToString("yyyy-MM-dd HH:mm:ss.ffffffK"), rememberMe: true);

            }
            else
            {
                // Offline, this holds the last product's sync date if any product had analytics
                // details. Otherwise it holds the stored online time or the fallback date.
                AppConstants.ServerDate = lastDateTime.DateTime;
            }
        }

        catch (Exception ex)
        {
            // Any failure, including in storage or the server time call, is shown in the
            // disconnected popup.
            disconnectedTitle = ex.Message;
            disconnectedMsg = ex.StackTrace;
            showDisconnectedPopUp = true;
        }
    }



}
