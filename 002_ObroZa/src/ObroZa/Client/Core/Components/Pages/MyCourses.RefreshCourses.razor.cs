/*
 * Loads the signed-in user's activated products into the page's products list, keeping a local
 * database copy in step with the server. When no rows are stored for the user, or a refresh is
 * forced, it downloads the list and assigns each item a group from its expiry and device key. It
 * then replaces the user's stored rows and their key-value pairs and saves. Next it builds a query
 * from the search text and, after the first load, from the selected publishers, device states,
 * features and sort order. The isLoading flag and StateHasChanged bracket the work, so the page
 * shows progress and redraws on every exit path.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;

namespace ObroZa.Client.Core.Components.Pages;

public partial class MyCourses : AppComponentBase
{
    private async Task RefreshCourses(string? searchText, bool firstLoad, bool forceRefresh)
    {
        isLoading = true;

        try
        {
            var dbContext = await AppDbContextFactory.CreateDbContextAsync();

            // Any local row for this user counts as already loaded; the server is called only when
            // there is none or forceRefresh is true.
            var wasLoaded = dbContext.EvtaBexs.Any(x => x.UserId == userId);

            if (wasLoaded is false || forceRefresh)
            {
                downloadedProducts?.Clear();

                if (await IsUserAuthenticated())
                {
                    var token = await authTokenProvider.GetAccessTokenAsync();
                    var newCourses = await productService.GetActivatedProducts(token);
                    if (newCourses is not null)
                    {
                        foreach (var item in newCourses)
                        {
                            // Groups set the default display order: 0 for this device, 1 for no
                            // device key, 2 for another device, 3 for expired, with expiry checked
                            // before any device key. For example, an unexpired item whose
                            // DeviceKey equals AppConstants.DeviceKey gets 0 and sorts first.
                            if (item.IsExpired)
                            {
                                item.GroupId = 3;
                            }
                            else if (string.IsNullOrEmpty(item.DeviceKey))
                            {
                                item.GroupId = 1;
                            }
                            else if (item.DeviceKey.Equals(AppConstants.DeviceKey))
                            {
                                // Analytics are fetched only for products activated on this
                                // device, one awaited call per such item.
                                await analyticsService.GetAndStoreAnalytics21ByActivationId(item.Id);

                                item.GroupId = 0;
                            }
                            else
                            {
                                item.GroupId = 2;
                            }
                        }

                        if (wasLoaded)
                        {
                            newCourses.ForEach(evtaBex =>
                            {
                                dbContext.KeyValuePairs.Where(x => x.Id == evtaBex.Id).ExecuteDelete();
                            });
                        }

                        // RemoveRange only marks rows as deleted until SaveChangesAsync runs, so
                        // the subquery below still finds the user's old rows; saving before it
                        // would leave their key-value pairs behind.
                        dbContext.EvtaBexs.RemoveRange(dbContext.EvtaBexs.Where(x => x.UserId == userId));
                        // ExecuteDeleteAsync runs straight away and clears key-value pairs for
                        // this user's stored products only.
                        await dbContext.KeyValuePairs.Where(x => dbContext.EvtaBexs.Any(e => e.UserId == userId && e.Id == x.Id)).ExecuteDeleteAsync();
                        await dbContext.SaveChangesAsync();
                        await dbContext.AddRangeAsync(newCourses);
                        await dbContext.SaveChangesAsync();
                    }
                }
                else
                {
                    errorTitle = "LoginAgain";
                    errorDetails = "User must be signed-in again. Make sure Sign-in is setup correctly.";
                    showErrorDialog = true;
                    // Returning here still runs the finally block, so the loading flag is cleared
                    // and the page redraws with the dialog.
                    return;
                }
            }

            // Search ignores case and covers title and serial; a null or empty searchText matches
            // every row of the user.
            var query = dbContext.EvtaBexs.Where(x => x.UserId == userId && (string.IsNullOrEmpty(searchText) || (x.ProductTitle.ToLower().Contains(searchText.ToLower()) || x.SerialKeySerial.ToLower().Contains(searchText.ToLower()))));

            if (firstLoad is false)
            {
                if (selectedPublishers.Count > 0)
                {
                    query = query.Where(x => selectedPublishers.Any(y => x.TenantName.Contains(y)));
                }

                if (selectedDeviceStates.Count > 0)
                {
                    // Each selected state adds another Where, so several states combine with AND;
                    // choosing ThisDevice together with Deregistered leaves no rows.
                    foreach (var item in selectedDeviceStates)
                    {
                        if (item == AppStrings.ThisDevice)
                        {
                            query = query.Where(x => x.DeviceKey == AppConstants.DeviceKey);
                        }
                        else if (item == AppStrings.OtherDevice)
                        {
                            query = query.Where(x => !string.IsNullOrEmpty(x.DeviceKey) && x.DeviceKey != AppConstants.DeviceKey);
                        }
                        else if (item == AppStrings.Deregistered)
                        {
                            query = query.Where(x => x.DeviceKey == null);
                        }
                        else if (item == AppStrings.Expired)
                        {
                            // Expired is judged here from ValidTo against the current UTC time,
                            // not from the GroupId set at download.
                            query = query.Where(x => x.ValidTo < DateTime.UtcNow);
                        }
                    }
                }

                if (selectedFeatures.Count > 0)
                {
                    foreach (var item in selectedFeatures)
                    {
                        if (item == AppStrings.IsLive)
                        {
                            query = query.Where(x => x.IsHls);
                        }
                    }
                }

                if (string.IsNullOrEmpty(selectedSortOrder) is false)
                {
                    if (selectedSortOrder == AppStrings.ActivatedLatest)
                    {
                        query = query.OrderByDescending(x => x.ValidFrom);
                    }
                    else if (selectedSortOrder == AppStrings.ActivatedOldest)
                    {
                        query = query.OrderBy(x => x.ValidFrom);
                    }
                    else if (selectedSortOrder == AppStrings.ExpiryLatest)
                    {
                        query = query.OrderByDescending(x => x.ValidTo);
                    }
                    else if (selectedSortOrder == AppStrings.ExpiryOldest)
                    {
                        query = query.OrderBy(x => x.ValidTo);
                    }
                    else if (selectedSortOrder == AppStrings.Publisher)
                    {
                        query = query.OrderBy(x => x.TenantName);
                    }

                    // A sort order matching none of the five options leaves the query unordered.
                    products = query.ToList();
                }
                else
                {
                    // Without a chosen sort order the list is ordered by GroupId.
                    products = query.OrderBy(x => x.GroupId).ToList();
                }
            }
            else
            {
                products = query.OrderBy(x => x.GroupId).ToList();
            }

            await AddProductKeyValuePairs(products);
        }
        catch (Exception exp)
        {
            // Any failure, including a failed download or database call, is shown in the error
            // dialog with its message and stack trace rather than rethrown.
            errorTitle = exp.Message;
            errorDetails = exp.StackTrace;
            showErrorDialog = true;
        }
        finally
        {
            isLoading = false;
            StateHasChanged();
        }
    }
}
