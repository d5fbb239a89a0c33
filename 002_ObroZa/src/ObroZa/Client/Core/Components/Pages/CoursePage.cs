/*
 * Loads a course page's modules and contents. On the first visit to the root level with nothing
 * stored yet, or on a forced refresh, it downloads them through the product service and replaces
 * the stored rows; otherwise it reads them from the local database. It then makes sure the
 * product's contents dictionary exists, loads the parent module when there are contents, and
 * re-renders the page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos;
using System.Linq.Expressions;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : AppComponentBase, IDisposable
{
    private async Task GetModules(bool forceRefresh = false, string searchText = null)
    {
        var dbContext = await clientDbContextFactory.CreateDbContextAsync();

        // Only checked for null: at the root level (ParentModuleId 0), no stored child module
        // means nothing has been downloaded yet, which sends control into the download branch.
        var moduleType = dbContext.RioModules.FirstOrDefault(item => item.ProductId == ProductId && item.ParentId == (int?)ParentModuleId);
        if ((ParentModuleId == 0 && moduleType == null) || forceRefresh == true)
        {
            if (!string.IsNullOrEmpty(Product.ProductModuleS3FilePath))
            {
                var modules = await productService.GetModulesAsync(Product.ProductModuleS3FilePath);
                if (modules != null)
                {
                    // Modules are removed for the whole product without a user filter, unlike
                    // contents. The removal is saved before the new rows are added, so no rows
                    // from the earlier download remain.
                    dbContext.RioModules.RemoveRange(dbContext.RioModules.Where(i => i.ProductId == Product.ProductId));
                    await dbContext.SaveChangesAsync();
                    await dbContext.AddRangeAsync(modules);
                    await dbContext.SaveChangesAsync();
                }
                // Matching lowers both sides, so the search ignores case. A null or empty
                // searchText returns every child of the parent module.
                this.modules = await dbContext.RioModules.Where(item => item.ProductId == ProductId && item.ParentId == ParentModuleId && (string.IsNullOrEmpty(searchText) || item.Title.ToLower().Contains(searchText.ToLower()))).ToListAsync();
            }

            #region Contents
            if (!string.IsNullOrEmpty(Product.ProductS3FilePath))
            {
                // Contents are downloaded when the current user has no stored rows for this
                // product and module.
                var shouldDownloadNow = !await dbContext.RioContents.Where(item => item.ModuleId == ParentModuleId && item.ProductId == ProductId && item.LocalUserId == userId).AnyAsync();

                if (shouldDownloadNow == true || forceRefresh == true)
                {
                    var contents = await productService.GetContentsAsync(Product.ProductS3FilePath);
                    if (contents != null && contents.Count > 0)
                    {
                        // On a refresh over stored rows, existing downloaded-file paths are kept
                        // and only empty ones become "~"; on a first download every path is set
                        // to "~".
                        if (shouldDownloadNow != true)
                        {
                            contents.ForEach(item => { if (string.IsNullOrEmpty(item.downloadedFilePath)) { item.downloadedFilePath = "~"; } });
                        }
                        else
                        {
                            contents.ForEach(item => item.downloadedFilePath = "~");
                        }
                    }

                    if (contents != null)
                    {
                        // ExecuteDeleteAsync runs directly against the database, not through
                        // change tracking. Because only a null list is skipped, an empty
                        // downloaded list still clears this user's stored contents.
                        await dbContext.RioContents.Where(i => i.ProductId == Product.ProductId && i.LocalUserId == userId).ExecuteDeleteAsync();
                        await dbContext.SaveChangesAsync();
                        await dbContext.RioContents.AddRangeAsync(contents);
                        await dbContext.SaveChangesAsync();
                    }
                    contents = null;
                }

                // Reads back from the database, so the page shows the rows just saved, narrowed to
                // the parent module.
                this.contents = await dbContext.RioContents.Where(item => item.ModuleId == ParentModuleId && item.ProductId == ProductId && item.LocalUserId == userId).ToListAsync();
            }
            forceRefresh = false;
            #endregion
        }
        else
        {
            modules = await dbContext.RioModules.Where(item => item.ProductId == ProductId && item.ParentId == ParentModuleId && (string.IsNullOrEmpty(searchText) || item.Title.ToLower().Contains(searchText.ToLower()))).ToListAsync();

            #region Contents
            contents = await dbContext.RioContents.Where(item => item.ModuleId == ParentModuleId && item.ProductId == ProductId && item.LocalUserId == userId).ToListAsync();
            #endregion
        }

        #region product dictionary
        if (Product.ContentsDict == null)
        {
            // When the service returns null, an empty dictionary is created with capacity
            // modules.Count + 1. For example, 4 modules give a capacity of 5, and null modules
            // give 1.
            Product.ContentsDict = await dictionaryService.LoadDictionaryAsync(Product.Id) ?? new Dictionary<int, int>(modules?.Count + 1 ?? 1);
        }
        #endregion

        if (contents != null && contents.Count > 0)
        {
            contents = contents.Where(content => content.ProductId == ProductId).ToList();
            // Runs only when contents remain after narrowing them to this product.
            await LoadModuleAsync(Convert.ToInt32(ParentModuleId));
        }

        // Asks the component to re-render after the awaited loads.
        StateHasChanged();
    }
}
