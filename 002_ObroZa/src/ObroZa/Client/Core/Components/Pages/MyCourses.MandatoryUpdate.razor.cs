/*
 * When running as a Blazor Hybrid app, asks the server for the minimum supported app version for
 * the device's platform. If the installed version is older and the record marks the update as
 * mandatory, it navigates to the forced-update page with the required version appended. It also
 * loads the current user's courses for one device key from a locally created database context,
 * capturing any exception into the page's error fields instead of throwing. Both methods belong to
 * the MyCourses page and use its injected services and state.
 */
using ObroZa.Client.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Utils;
using ObroZa.Shared.Dtos;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Components;
using Serenity.Services;

namespace ObroZa.Client.Core.Components.Pages;

public partial class MyCourses
{
    private async Task CheckMandatoryUpdate()
    {
        // Web render modes skip the check, since only the hybrid app has a device platform and an
        // installed version to compare.
        if (!AppRenderMode.IsBlazorHybrid)
            return;

        // platformKey names the single version column wanted for this platform; columnNames lists
        // the other three version columns so the request leaves them out.
        string platformKey = string.Empty;
        string[] columnNames = Array.Empty<string>();

        #region Read Device
        var platform = await ClientDeviceService.GetDevicePlatform();
        var platformValue = platform.ToString();
        if (platformValue == RioConstants.AppPlatform.Android)
        {
            platformKey = nameof(MinSupportVersion.AndroidAppVersion);
            columnNames = new[] { nameof(MinSupportVersion.WindowsAppVersion), nameof(MinSupportVersion.IosAppVersion), nameof(MinSupportVersion.MacAppVersion) };
        }
        else if (platformValue == RioConstants.AppPlatform.iOS)
        {
            platformKey = nameof(MinSupportVersion.IosAppVersion);
            columnNames = new[] { nameof(MinSupportVersion.WindowsAppVersion), nameof(MinSupportVersion.AndroidAppVersion), nameof(MinSupportVersion.MacAppVersion) };
        }
        else if (platformValue == RioConstants.AppPlatform.MacCatalyst || platformValue == RioConstants.AppPlatform.macOS)
        {
            platformKey = nameof(MinSupportVersion.MacAppVersion);
            columnNames = new[] { nameof(MinSupportVersion.WindowsAppVersion), nameof(MinSupportVersion.IosAppVersion), nameof(MinSupportVersion.AndroidAppVersion) };
        }
        else if (platformValue == RioConstants.AppPlatform.Windows || platformValue == RioConstants.AppPlatform.WinUI)
        {
            platformKey = nameof(MinSupportVersion.WindowsAppVersion);
            columnNames = new[] { nameof(MinSupportVersion.AndroidAppVersion), nameof(MinSupportVersion.IosAppVersion), nameof(MinSupportVersion.MacAppVersion) };
        }

        // Fetches only this platform's version column plus the mandatory flag, filtered to a
        // status id of 1 and sorted descending by last device sync, so the most recently synced
        // record comes first.
        var response = await RioApiAsyncClient.List(new ListRequest
        {
            IncludeColumns = new HashSet<string> { platformKey, nameof(MinSupportVersion.MandatoryUpdate) },
            ExcludeColumns = new HashSet<string>(columnNames),
            Sort = new[] { new SortBy(RioDeviceDto.Fields.LastDeviceSync.PropertyName, true) },
            EqualityFilter = new()
            {
                [RioDeviceDto.Fields.StatusId.PropertyName] = 1
            }
        });
        // Only the first sorted entity is used; an empty result leaves this null and the whole
        // version check is skipped.
        var minSupportVersion = response.Entities.FirstOrDefault();
        var currentVersion = await ClientDeviceService.GetAppVersionAsync();
        #endregion

        #region check mandatory updated
        if (minSupportVersion != null)
        {
            // Each recognised platform branch below overwrites this through TryParse. For example,
            // "2.3.1" parses to 2.3.1, and an installed 2.3.0 then compares as older.
            Version curVersion = new Version("5.0.0.0");
            var lPlatform = await ClientDeviceService.GetDevicePlatform();
            var value = lPlatform.ToString();
            if (value == RioConstants.AppPlatform.Android)
            {
                System.Version.TryParse(minSupportVersion?.AndroidAppVersion, out curVersion);
            }
            else if (value == RioConstants.AppPlatform.iOS)
            {
                System.Version.TryParse(minSupportVersion?.IosAppVersion, out curVersion);
            }
            else if (value == RioConstants.AppPlatform.MacCatalyst || value == RioConstants.AppPlatform.macOS)
            {
                System.Version.TryParse(minSupportVersion?.MacAppVersion, out curVersion);
            }
            else if (value == RioConstants.AppPlatform.Windows || value == RioConstants.AppPlatform.WinUI)
            {
                System.Version.TryParse(minSupportVersion?.WindowsAppVersion, out curVersion);
            }
            else
            {
                // An unrecognised platform falls back to a fixed required version.
                curVersion = new Version("4.0.10");
            }

            // GetValueOrDefault turns a null mandatory flag into false, so an unset flag never
            // forces an update.
            if (currentVersion < curVersion && minSupportVersion?.MandatoryUpdate.GetValueOrDefault() == true)
            {
                // The required version's string form is appended straight onto the route, e.g. the
                // forced-update path followed by "2.3.1".
                NavigationManager.NavigateTo(ApplicationPaths.MandatoryForceUpdate + curVersion.ToString());
            }
        }
        #endregion
    }

    /// <summary>
    /// Returns only rows that match both the given device key and the page's currentUserId.
    /// </summary>
    private async Task<List<EvtaBexDto>> LoadCoursesPerDevice(string deviceKey)
    {
        List<EvtaBexDto> lCourses = new List<EvtaBexDto>();
        try
        {
            var dbContext = await AppDbContextFactory.CreateDbContextAsync();
            lCourses = dbContext.EvtaBexs
                .Where(c => c.DeviceKey == deviceKey && c.UserId == currentUserId).ToList();
        }
        catch (Exception exc)
        {

            // On failure the page's error fields are set and an empty list is returned, so callers
            // can tell a failure from "no courses" only by checking hasError.
            errorMessage = exc.Message;
            errorStackTrace = exc.StackTrace;
            hasError = true;
        }

        return lCourses;

    }
}
